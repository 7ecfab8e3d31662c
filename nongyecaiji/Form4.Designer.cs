using System.Windows.Forms;

namespace nongyecaiji
{
    partial class Form4
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Creates the controls that the window's jobs use: the search panel and the site tree on
        /// the left, the task grid with its batch menu and the log list on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.keywordstextbox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX58 = new DevComponents.DotNetBar.LabelX();
            this.companyclasscombobox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.areacombobox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.city = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.countrycombobox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.modecombobox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.maimaitongcheckbox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonX12 = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.taskname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taskstate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taskgatherednum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip4.SuspendLayout();
            this.SuspendLayout();
            //
            // splitContainer1
            //
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.Controls.Add(this.labelX1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 680);
            this.splitContainer1.SplitterDistance = 320;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.keywordstextbox);
            this.groupBox1.Controls.Add(this.labelX58);
            this.groupBox1.Controls.Add(this.companyclasscombobox);
            this.groupBox1.Controls.Add(this.labelX4);
            this.groupBox1.Controls.Add(this.areacombobox);
            this.groupBox1.Controls.Add(this.city);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.countrycombobox);
            this.groupBox1.Controls.Add(this.labelX5);
            this.groupBox1.Controls.Add(this.modecombobox);
            this.groupBox1.Controls.Add(this.maimaitongcheckbox);
            this.groupBox1.Controls.Add(this.buttonX12);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 330);
            this.groupBox1.Text = "搜索条件";
            //
            // labelX3
            //
            this.labelX3.Location = new System.Drawing.Point(10, 22);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(300, 20);
            this.labelX3.Text = "关键字（一行一个）：";
            //
            // keywordstextbox
            //
            this.keywordstextbox.Location = new System.Drawing.Point(10, 44);
            this.keywordstextbox.Multiline = true;
            this.keywordstextbox.Name = "keywordstextbox";
            this.keywordstextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.keywordstextbox.Size = new System.Drawing.Size(300, 90);
            //
            // labelX58
            //
            this.labelX58.Location = new System.Drawing.Point(10, 144);
            this.labelX58.Name = "labelX58";
            this.labelX58.Size = new System.Drawing.Size(70, 20);
            this.labelX58.Text = "企业分类：";
            //
            // companyclasscombobox
            //
            this.companyclasscombobox.Items.AddRange(new object[] { "所有分类" });
            this.companyclasscombobox.Location = new System.Drawing.Point(85, 141);
            this.companyclasscombobox.Name = "companyclasscombobox";
            this.companyclasscombobox.Size = new System.Drawing.Size(225, 24);
            this.companyclasscombobox.Text = "所有分类";
            //
            // labelX4
            //
            this.labelX4.Location = new System.Drawing.Point(10, 176);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(70, 20);
            this.labelX4.Text = "省份城市：";
            //
            // areacombobox
            //
            this.areacombobox.Items.AddRange(new object[] {
            "全部省", "北京", "天津", "上海", "重庆", "河北", "山西", "内蒙古", "辽宁", "吉林", "黑龙江",
            "江苏", "浙江", "安徽", "福建", "江西", "山东", "河南", "湖北", "湖南", "广东", "广西",
            "海南", "四川", "贵州", "云南", "西藏", "陕西", "甘肃", "青海", "宁夏", "新疆", "香港",
            "澳门", "台湾"});
            this.areacombobox.Location = new System.Drawing.Point(85, 173);
            this.areacombobox.Name = "areacombobox";
            this.areacombobox.Size = new System.Drawing.Size(110, 24);
            this.areacombobox.Text = "全部省";
            //
            // city
            //
            this.city.Items.AddRange(new object[] { "全部市" });
            this.city.Location = new System.Drawing.Point(200, 173);
            this.city.Name = "city";
            this.city.Size = new System.Drawing.Size(110, 24);
            this.city.Text = "全部市";
            //
            // labelX2
            //
            this.labelX2.Location = new System.Drawing.Point(10, 208);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(70, 20);
            this.labelX2.Text = "国家：";
            //
            // countrycombobox
            //
            this.countrycombobox.Location = new System.Drawing.Point(85, 205);
            this.countrycombobox.Name = "countrycombobox";
            this.countrycombobox.Size = new System.Drawing.Size(225, 24);
            //
            // labelX5
            //
            this.labelX5.Location = new System.Drawing.Point(10, 240);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(70, 20);
            this.labelX5.Text = "经营模式：";
            //
            // modecombobox
            //
            this.modecombobox.Location = new System.Drawing.Point(85, 237);
            this.modecombobox.Name = "modecombobox";
            this.modecombobox.Size = new System.Drawing.Size(225, 24);
            //
            // maimaitongcheckbox
            //
            this.maimaitongcheckbox.Location = new System.Drawing.Point(10, 270);
            this.maimaitongcheckbox.Name = "maimaitongcheckbox";
            this.maimaitongcheckbox.Size = new System.Drawing.Size(150, 24);
            this.maimaitongcheckbox.Text = "只搜收费会员";
            //
            // buttonX12
            //
            this.buttonX12.Location = new System.Drawing.Point(10, 298);
            this.buttonX12.Name = "buttonX12";
            this.buttonX12.Size = new System.Drawing.Size(300, 26);
            this.buttonX12.Text = "搜索";
            this.buttonX12.Click += new System.EventHandler(this.buttonX12_Click);
            //
            // labelX1
            //
            this.labelX1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(320, 22);
            this.labelX1.Text = "采集网站（勾选要搜索的网站）";
            this.labelX1.DoubleClick += new System.EventHandler(this.labelX1_DoubleClick);
            //
            // treeView1
            //
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Name = "treeView1";
            //
            // splitContainer3
            //
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.dataGridView1);
            this.splitContainer3.Panel2.Controls.Add(this.listBox1);
            this.splitContainer3.Size = new System.Drawing.Size(676, 680);
            this.splitContainer3.SplitterDistance = 400;
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.taskname,
            this.taskstate,
            this.taskgatherednum});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip4;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.MultiSelect = true;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            //
            // taskname
            //
            this.taskname.FillWeight = 300F;
            this.taskname.HeaderText = "任务名称";
            this.taskname.Name = "taskname";
            //
            // taskstate
            //
            this.taskstate.HeaderText = "状态";
            this.taskstate.Name = "taskstate";
            //
            // taskgatherednum
            //
            this.taskgatherednum.HeaderText = "已采集";
            this.taskgatherednum.Name = "taskgatherednum";
            //
            // contextMenuStrip4
            //
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            //
            // toolStripMenuItem2
            //
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "运行选中任务";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            //
            // toolStripMenuItem3
            //
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "停止选中任务";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            //
            // toolStripMenuItem4
            //
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Text = "删除选中任务";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            //
            // toolStripMenuItem5
            //
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Text = "清除选中任务日志";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            //
            // listBox1
            //
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Name = "listBox1";
            //
            // timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // Form4
            //
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Form4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "企业信息采集";
            this.Load += new System.EventHandler(this.Form4_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
