/*
 * Main window of the gathering program: it holds the search form, the site tree, the task grid
 * with its log list, and the settings and connection state the window shares. On load it reads the
 * stored site rules and lists each site as a checkable node in treeView1. A search asks the
 * Service2 web service for one task setting per checked site and keyword, parses it into Searchdoc
 * and builds a Task from it. Each task goes into tasklist and also gets a grid row whose Tag holds
 * it. The toolbar and context-menu handlers act on the tasks behind the selected rows, and timer1
 * copies task progress and logs into the controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Management;
using Microsoft.Win32;//SetValue
using System.Runtime.InteropServices;
using System.Threading;
using nongyecaiji.mirimex;
using System.Data.Common;
using System.Data.OleDb;
using System.Net.NetworkInformation;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace nongyecaiji
{
    /// <summary>
    /// Form4 的摘要说明。
    /// </summary>
    public partial class Form4 : System.Windows.Forms.Form
    {
        #region WININET
        /// <summary>
        /// WinINet's InternetGetConnectedState returns nonzero when the machine has a connection
        /// and puts the connection-type flags in dwFlags; its second argument is reserved and must
        /// be 0.
        /// </summary>
        [DllImport("WININET.DLL", SetLastError = true, EntryPoint = "InternetGetConnectedState")]
        private static extern int InternetGetConnectedState(out IntPtr dwFlags, int paras);
        #endregion

        #region 变量
        /// <summary>
        /// Plain get/set over _doc with no checks; it is null until something assigns it.
        /// </summary>
        public XmlDocument Doc
        {
            get { return _doc; }
            set { _doc = value; }
        }

        /// <summary>
        /// Holds the setting being turned into a task: buttonX12_Click puts a fresh document here
        /// for each site and keyword, and GetSearchTask reads it straight after, so those two steps
        /// must stay paired and in that order.
        /// </summary>
        public XmlDocument Searchdoc
        {
            get { return _searchdoc; }
            set { _searchdoc = value; }
        }
        //是否注册
        private bool _IsReg = false;
        /// <summary>
        /// Get/set over _Jiqima, which starts as an empty string, not null.
        /// </summary>
        public string Jiqima
        {
            get { return _Jiqima; }
            set { _Jiqima = value; }
        }
        private string _Jiqima = "";

        //开始任务的编号(以他为分界点删除其余的任务)
        private long timerstartnum = 0;
        //任务列表
        private ArrayList tasklist = null;

        //拨号间隔
        private int dialtimespan;
        //等待时间
        private int waittime;

        //是否在指定区域
        private bool isautoarea;

        //是否在拨号
        private bool isautodial;

        /// <summary>
        /// These three formatting switches all start on.
        /// </summary>
        private bool autoformatterphone = true;
        private bool autoformattermobilephone = true;
        private bool autoformatteremailandurl = true;
        /// <summary>
        /// 20000 is 20 seconds when read as milliseconds, the unit .NET request timeouts use.
        /// </summary>
        private int requesttimeout = 20000;
        private int maxthread = 5;
        private int clewnum = 50;
        private bool clew = true;
        //datagridview的上锁
        private object _DataGridView1Lock = new object();
        /// <summary>
        /// A SortedList keeps its keys in sorted order and rejects duplicates, so adding a key that
        /// is already present throws ArgumentException.
        /// </summary>
        private System.Collections.SortedList _ListBoxCollection = new System.Collections.SortedList();

        //最大任务同时运行数
        private object _RunTaskNumLock = new object();

        //单一任务最大线程数
        private object _GatheredCompanyNumLock = new object();

        private bool isautomove = true;

        /// <summary>
        /// Starts as an empty string, so it can be appended to without a null check.
        /// </summary>
        private string message="";
        //窗体的日志（站点设置和搜索的消息），显示在当前任务的日志之前
        private ArrayList formlog = new ArrayList();
        /// <summary>
        /// Created unsignaled: a WaitOne on it blocks until some Set, and each Set releases only
        /// one waiter before the event resets itself.
        /// </summary>
        private System.Threading.AutoResetEvent datagridviewlock = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// A second AutoResetEvent, separate from datagridviewlock, so a Set meant for the status
        /// label can't release a wait on the grid.
        /// </summary>
        private System.Threading.AutoResetEvent toolstripstatelablelock = new System.Threading.AutoResetEvent(false);




        /// <summary>
        /// Built when a Form4 is constructed, which is always after the static constructor has run
        /// Startup.
        /// </summary>
        private mirimex.Info info = new Info();
        private XmlDocument _doc;
        private XmlDocument _searchdoc;
        private string html = "";

        /// <summary>
        /// A NameValueCollection lets one key hold several values, and by default its key lookups
        /// ignore case.
        /// </summary>
        private System.Collections.Specialized.NameValueCollection shengshi = new NameValueCollection();

        private System.Collections.Specialized.NameValueCollection mains = new NameValueCollection();
        //当前表
        private string currenttablename = "";
        /// <summary>
        /// The second table name starts as "friend", while currenttablename starts empty.
        /// </summary>
        private string currenttablename2 = "friend";

        private string currentsql2 = "";

        /// <summary>
        /// The customer type starts as 重要客户.
        /// </summary>
        private string friendtype = "重要客户";

        private string currentsql = "";


        private bool isreg = false;

        //URL
        private string serviceurl = "";
        private string helpurl = "";
        private string abouturl = "";
        private string title = "";
        private string siteurl = "";

        //是否通过检查
        private bool ist = false;
        private string mirimexkeys = "";

        private string A = "";
        private string B = "";

        private string adslname = "";
        private string adslusername = "";
        private string adslpass = "";

        private string teststr = "";
        //软件类型:0菜批发,1市场信息,2农业生产资料供应商信息
        private int nSoftType = 2;

        /// <summary>
        /// One list for each kind of gathered value; all start empty rather than null.
        /// </summary>
        private ArrayList Mobiles = new ArrayList();
        private ArrayList Emails = new ArrayList();
        private ArrayList Faxs = new ArrayList();
        private ArrayList Datas = new ArrayList();
        private ArrayList Stops = new ArrayList();
        private ArrayList LaoBans = new ArrayList();
        /// <summary>
        /// An object used only as a lock target.
        /// </summary>
        private object _SaveLock = new object();
        #endregion
        #region 界面 begin

        /// <summary>
        /// Typed against the System.Data.Common base classes, so the data provider (OleDb is
        /// imported here) is decided where these objects are created.
        /// </summary>
        private DbConnection conn = null;
        private DbCommand cmd = null;
        private DbDataAdapter ada=null;
        private DataTable table=null;
        private DataTable table2=null;
        private DataTable areatable=null;
        /// <summary>
        /// The fields ending in 2 mirror the plain ones below for a second view; int fields default
        /// to 0, so every one of these starts at 0.
        /// </summary>
        private int maxrecordid2;
        private int totalmaxid2;
        private int minrecordid2;
        private int totalminid2;
        private int totalrownums2 = 0;
        private int maxrecordid;
        private int totalmaxid;
        private int minrecordid;
        private int totalminid;
        private int totalrownums = 0;

        //图标
        private Bitmap kaishi;
        /// <summary>
        /// Both icon bitmaps are null until loaded.
        /// </summary>
        private Bitmap jieshu;

        //菜单
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;

    
        private System.Windows.Forms.ToolStripMenuItem 购买服务ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutMeMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer6;
        /// <summary>
        /// Task grid: each row's Tag is the Task it shows, and timer1_Tick and every menu handler
        /// cast Tag back to Task, so a row added without a Task in its Tag makes them throw
        /// InvalidCastException.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        /// <summary>
        /// Log list; its Tag holds the task whose log is shown, which timer1_Tick compares against
        /// to decide whether to rebuild the list.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;

        /// <summary>
        /// Toolbar buttons that act on the selected task rows; their handlers copy the selection
        /// before walking it.
        /// </summary>
        private System.Windows.Forms.ToolStripButton RunSelectedTaskMenu;
        private System.Windows.Forms.ToolStripButton StopSelectedTaskMenu;
        private System.Windows.Forms.ToolStripButton RunAllTaskMenu;
        private System.Windows.Forms.ToolStripButton StopAllTaskMenu;

        private System.Windows.Forms.ToolStripButton ClearAllLogMenu;

        private System.Windows.Forms.ToolStripButton StartAndStopTimertool;
        private System.Windows.Forms.ToolStripButton StartAndStopMovetool;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.Controls.CheckBoxX maimaitongcheckbox;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        /// <summary>
        /// Takes one keyword per line; blank lines are skipped when searching, and after a search
        /// the box is set back to the lines that were read.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX keywordstextbox;
        private DevComponents.DotNetBar.LabelX labelX58;
        private DevComponents.DotNetBar.Controls.ComboBoxEx companyclasscombobox;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// In a search, used for non-Chinese sites in place of areacombobox and city.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx countrycombobox;
        private DevComponents.DotNetBar.Controls.ComboBoxEx modecombobox;
        private DevComponents.DotNetBar.Controls.ComboBoxEx areacombobox;
        private DevComponents.DotNetBar.Controls.ComboBoxEx city;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer7;
        private DataGridView dataGridViewX1;
        private DevComponents.DotNetBar.Controls.TextBoxX city0;
        private DevComponents.DotNetBar.Controls.TextBoxX country;
        private DevComponents.DotNetBar.Controls.TextBoxX province;
        private DevComponents.DotNetBar.Controls.TextBoxX jianjie;
        private DevComponents.DotNetBar.Controls.TextBoxX jingyingmoshi;
        private DevComponents.DotNetBar.Controls.TextBoxX youxiang;
        private DevComponents.DotNetBar.Controls.TextBoxX chukoue;
        private DevComponents.DotNetBar.Controls.TextBoxX dizhi;
        private DevComponents.DotNetBar.Controls.TextBoxX farendaibiao;
        private DevComponents.DotNetBar.Controls.TextBoxX zhiwu;
        private DevComponents.DotNetBar.Controls.TextBoxX jingyingdidian;
        private DevComponents.DotNetBar.Controls.TextBoxX qiyeleixing;
        private DevComponents.DotNetBar.Controls.TextBoxX zhucedi;
        private DevComponents.DotNetBar.Controls.TextBoxX wangzhi;
        private DevComponents.DotNetBar.Controls.TextBoxX renshu;
        private DevComponents.DotNetBar.Controls.TextBoxX chuanzhen;
        private DevComponents.DotNetBar.Controls.TextBoxX zhuyinghangye;
        private DevComponents.DotNetBar.Controls.TextBoxX lianxiren;
        private DevComponents.DotNetBar.Controls.TextBoxX youbian;
        private DevComponents.DotNetBar.Controls.TextBoxX shouji;
        private DevComponents.DotNetBar.Controls.TextBoxX dianhua;
        private DevComponents.DotNetBar.LabelX labelX59;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX38;
        private DevComponents.DotNetBar.LabelX labelX37;
        private DevComponents.DotNetBar.Controls.TextBoxX zhuyingchanpin;
        private DevComponents.DotNetBar.Controls.TextBoxX mingcheng;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX36;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX35;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX34;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX33;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX32;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX31;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX30;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX29;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX28;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX6;
        private SplitContainer splitContainer8;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;

        #region 高级搜索
        private DevComponents.DotNetBar.Controls.TextBoxX valuetextBoxX2;
        private System.Windows.Forms.ListBox resultlistBox2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx shicomboBoxEx2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx shengcomboBoxEx2;
        private System.Windows.Forms.RadioButton orradioButton2;
        private System.Windows.Forms.RadioButton andradioButton2;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        private DevComponents.DotNetBar.ButtonX buttonX6;
        private DevComponents.DotNetBar.ButtonX buttonX10;
        private DevComponents.DotNetBar.Controls.ComboBoxEx operatecomboBoxEx2;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx searchfieldcomboBoxEx2;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.Editors.ComboItem comboItem17;
        private DevComponents.Editors.ComboItem comboItem18;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.Editors.ComboItem comboItem21;
        private DevComponents.Editors.ComboItem comboItem22;
        private DevComponents.Editors.ComboItem comboItem23;
        #endregion

        private System.Windows.Forms.TreeView treeView2;
        private SplitContainer splitContainer9;
        private SplitContainer splitContainer10;
        private DataGridView dataGridViewX2;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX city02;
        private DevComponents.DotNetBar.Controls.TextBoxX country2;
        private DevComponents.DotNetBar.Controls.TextBoxX province2;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.Controls.TextBoxX jianjie2;
        private DevComponents.DotNetBar.Controls.TextBoxX jingyingmoshi2;
        private DevComponents.DotNetBar.Controls.TextBoxX chenglishijian2;
        private DevComponents.DotNetBar.Controls.TextBoxX youxiang2;
        private DevComponents.DotNetBar.Controls.TextBoxX chukoue2;
        private DevComponents.DotNetBar.Controls.TextBoxX dizhi2;
        private DevComponents.DotNetBar.Controls.TextBoxX farendaibiao2;
        private DevComponents.DotNetBar.Controls.TextBoxX zhiwu2;
        private DevComponents.DotNetBar.Controls.TextBoxX jingyingdidian2;
        private DevComponents.DotNetBar.Controls.TextBoxX qiyeleixing2;
        private DevComponents.DotNetBar.Controls.TextBoxX zhucedi2;
        private DevComponents.DotNetBar.Controls.TextBoxX wangzhi2;
        private DevComponents.DotNetBar.Controls.TextBoxX renshu2;
        private DevComponents.DotNetBar.Controls.TextBoxX chuanzhen2;
        private DevComponents.DotNetBar.Controls.TextBoxX zhuyinghangye2;
        private DevComponents.DotNetBar.Controls.TextBoxX lianxiren2;
        private DevComponents.DotNetBar.Controls.TextBoxX zhuceziben2;
        private DevComponents.DotNetBar.Controls.TextBoxX youbian2;
        private DevComponents.DotNetBar.Controls.TextBoxX shouji2;
        private DevComponents.DotNetBar.LabelX labelX60;
        private DevComponents.DotNetBar.Controls.TextBoxX dianhua2;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.Controls.TextBoxX zhuyingchanpin2;
        private DevComponents.DotNetBar.Controls.TextBoxX mingcheng2;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.DotNetBar.LabelX labelX39;
        private DevComponents.DotNetBar.LabelX labelX40;
        private DevComponents.DotNetBar.LabelX labelX41;
        private DevComponents.DotNetBar.LabelX labelX42;
        private DevComponents.DotNetBar.LabelX labelX43;
        private DevComponents.DotNetBar.LabelX labelX44;
        private DevComponents.DotNetBar.LabelX labelX45;
        private DevComponents.DotNetBar.LabelX labelX46;
        private DevComponents.DotNetBar.LabelX labelX47;
        private DevComponents.DotNetBar.LabelX labelX48;
        private DevComponents.DotNetBar.LabelX labelX49;
        private DevComponents.DotNetBar.LabelX labelX50;
        private DevComponents.DotNetBar.LabelX labelX51;
        private DevComponents.DotNetBar.LabelX labelX52;
        private DevComponents.DotNetBar.LabelX labelX53;
        private DevComponents.DotNetBar.LabelX labelX54;
        private DevComponents.DotNetBar.LabelX labelX55;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabControl tabControl3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.Controls.TextBoxX businesstextBoxX;
        private DevComponents.DotNetBar.TabItem tabItem5;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private DevComponents.DotNetBar.ButtonX addbusinessinfobuttonX;
        private DevComponents.DotNetBar.Controls.TextBoxX addbusinessinfotextBoxX;
        private DevComponents.DotNetBar.TabItem tabItem6;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.ButtonX addnotebuttonX;
        private DevComponents.DotNetBar.Controls.TextBoxX notetextBoxX;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private WebBrowser webBrowser3;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private WebBrowser webBrowser1;
        private WebBrowser webBrowser5;
        private ImageList imageList1;
        private DevComponents.DotNetBar.ButtonX button1;
        private WebBrowser webBrowser2;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Drives timer1_Tick, which refreshes the task grid and the log list.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem StartContextMenu;
        private ToolStripMenuItem StopContextMenu;
        private ToolStripMenuItem DeleteContextMenu;
        private ToolStripMenuItem ClearLogContextMenu;
        private SaveFileDialog saveFileDialog1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 新建客户类型ToolStripMenuItem;
        private OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timer3;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX labelX19;
        private BindingNavigator bindingNavigator1;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStripComboBox friendtypeComboBox;

        private ToolStripButton addcustomerButton;
        private ToolStripButton addallcustomerButton;
        private ToolStripButton deleteButton;
        private ToolStripButton modifyButton;
        private ToolStripButton importButton;
        private ToolStripButton processButton;
        private ToolStripButton outmobileButton;
        private ToolStripButton outemailButton;
        private ToolStripButton outfaxButton;

        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripProgressBar ProgressBar1;
        private ToolStripStatusLabel ToDataBaseLable;
        private ToolStripButton DeleteTaskMenu;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton MargeDataMenu;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator5;
        private DevComponents.DotNetBar.LabelX labelX56;
        private DevComponents.DotNetBar.Controls.TextBoxX zhuceziben;
        private DevComponents.DotNetBar.Controls.TextBoxX chenglishijian;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton C_InCustomerMenu;
        private ToolStripButton C_AddCustomerMenu;

        private BindingNavigator bindingNavigator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripButton toolStripButton14;
        private ToolStripButton toolStripButton15;
        private ToolStripButton toolStripButton16;
        private ToolStripButton toolStripButton17;
        private ToolStripButton toolStripButton18;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private System.Object NumLockObj = new System.Object();
        private ContextMenuStrip contextMenuStrip4;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem OptionMenu;
        private ToolStripMenuItem c_BuyServiceMenu;
        private ToolStripMenuItem BuyMenuItem;
        private DevComponents.DotNetBar.LabelX labelX61;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private RadioButton quan;
        private RadioButton ben;
        private DevComponents.DotNetBar.Controls.TextBoxX valuetextBoxX;
        private ListBox resultlistBox;
        private DevComponents.DotNetBar.Controls.ComboBoxEx shicomboBoxEx;
        private DevComponents.DotNetBar.Controls.ComboBoxEx shengcomboBoxEx;

        private RadioButton orradioButton;
        private RadioButton andradioButton;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX9;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx operatecomboBoxEx;
        private DevComponents.Editors.ComboItem dengyucomboItem;
        private DevComponents.Editors.ComboItem budengyucomboItem;
        private DevComponents.Editors.ComboItem baohancomboItem;
        private DevComponents.Editors.ComboItem bubaohancomboItem;
        private DevComponents.Editors.ComboItem weikongcomboItem;
        private DevComponents.Editors.ComboItem buweikongcomboItem;
        private DevComponents.DotNetBar.Controls.ComboBoxEx searchfieldcomboBoxEx;
        private DevComponents.Editors.ComboItem mingchengcomboItem;
        private DevComponents.Editors.ComboItem dianhuacomboItem;
        private DevComponents.Editors.ComboItem chuanzhencomboItem;
        private DevComponents.Editors.ComboItem shoujicomboItem;
        private DevComponents.Editors.ComboItem youxiangcomboItem;
        private DevComponents.Editors.ComboItem dizhicomboItem;
        private DevComponents.Editors.ComboItem zhiwucomboItem;
        private DevComponents.Editors.ComboItem lianxirencomboItem;
        private DevComponents.Editors.ComboItem zhuyingchanpincomboItem;
        private DevComponents.Editors.ComboItem zhuyinghangyecomboItem;
        private DevComponents.Editors.ComboItem qiyeleixingcomboItem;
        private DevComponents.Editors.ComboItem jingyingmoshicomboItem;
        private DevComponents.Editors.ComboItem chenglishijiancomboItem;
        private DevComponents.Editors.ComboItem chukouecomboItem;
        private DevComponents.Editors.ComboItem jianjiecomboItem;
        private DevComponents.Editors.ComboItem farendaibiaocomboItem;
        private DevComponents.Editors.ComboItem countrycomboItem;
        /// <summary>
        /// Site tree: each node's Tag is a DictionaryEntry of the site's Rule and CompanyUrlRule,
        /// and a search covers only checked nodes.
        /// </summary>
        private TreeView treeView1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private RadioButton radioButton1;
        private RadioButton radioButton7;
        private System.Windows.Forms.Timer timer4;
        private DevComponents.DotNetBar.ButtonX buttonX13;
        private DevComponents.DotNetBar.ButtonX buttonX12;
        private TabPage tabPage6;
        private WebBrowser webBrowser4;
        private ToolStripButton CompactDBButton;

        private ToolStripMenuItem ModifyGatherPageMenuItem;

   
        private ToolStripButton firstpage;
        private ToolStripButton prepage;
        private ToolStripButton nextpage;
        private ToolStripButton endpage;
        private ToolStripLabel totalrownum;
        private ToolStripButton firstpage2;
        private ToolStripButton prepage2;
        private ToolStripButton nextpage2;
        private ToolStripButton endpage2;
        private ToolStripLabel totalrownum2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx friendtypecomboBoxEx3;
        private DevComponents.Editors.ComboItem comboItem24;
        private DevComponents.Editors.ComboItem comboItem25;
        private DevComponents.Editors.ComboItem comboItem26;
        private DevComponents.Editors.ComboItem comboItem27;
        private ToolStripMenuItem ModifySoftMenuItem;
        private ToolStripMenuItem c_LookNewNumberMenu;
        private Label label1;
        private System.Windows.Forms.Timer timer5;
        private ToolStripMenuItem c_LookMenuItem;
        private GroupBox groupBox3;
        private DevComponents.DotNetBar.ButtonX buttonX7;
        private DevComponents.DotNetBar.ButtonX buttonX14;
        private TreeView treeView3;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripStatusLabel tsslRejectNum;
        private ToolStripStatusLabel toolStripStatusLabel9;

        /// <summary>
        /// AddTask fills a new row's cells by position, while timer1_Tick writes the state and
        /// count cells by each column's Index.
        /// </summary>
        private DataGridViewImageColumn startbutton;
        private DataGridViewTextBoxColumn taskname;
        private DataGridViewTextBoxColumn taskstate;
        private DataGridViewTextBoxColumn taskgatherednum;
        private DataGridViewTextBoxColumn taskgatheredproductnum;
        private DataGridViewTextBoxColumn taskgatheredaccommdatenum;
        private DataGridViewTextBoxColumn taskcolumn;
        private DataGridViewTextBoxColumn all;
        private DataGridViewTextBoxColumn now;
        private DataGridViewTextBoxColumn threadcol;
        private DataGridViewButtonColumn Column1;
        private DataGridViewButtonColumn Column2;

        #endregion 界面变量 end

        #region Hardware信息存储
        private ArrayList hardware;
        //关系集合
        private ArrayList relationlist;
        //检测次数
        private long ying = 0;
        #endregion
        #region 初始化Form
        /// <summary>
        /// Runs once per AppDomain, before the first Form4 is built or any static member is
        /// touched. mirimexapplib.Startup is therefore always called before any instance field
        /// initializer or InitializeComponent runs.
        /// </summary>
        static Form4()
        {
            mirimexapplib.Startup();
        }

        public Form4()
        {
            InitializeComponent();
            // tasklist is created only after InitializeComponent, so a handler that runs during
            // control setup and touches tasklist would find it null.
            tasklist = new ArrayList();
        }

        /// <summary>
        /// Returns the local machine clock, not a time read from any server.
        /// </summary>
        private DateTime GetServerTime()
        {
            return DateTime.Now;
        }

	/// <summary>
	/// Passes straight to callmessage2, which passes to setmess; the chain ends in the
	/// unpaid-version notice.
	/// </summary>
	private void callmessage()
	{
	    callmessage2();
	}

	private void callmessage2()
	{

	    setmess();
	}
	private void setmess()
	{
	    // Tells the user that the unpaid version shows only a very small part of the gathered
	    // results.
	    MessageBox.Show("未付费版本只能查看采集结果的极小部分，需要大量数据，请考虑购买服务。");
	}
        /// <summary>
        /// Has the EventHandler signature, so it can be attached to any plain event; it advises
        /// stopping the search and restarting after an update.
        /// </summary>
        private void TellUser(object o, EventArgs e)
        {
            MessageBox.Show("软件已经更新，强烈建议停止搜索后关闭软件，再重新启动软件使用！");
        }
        #endregion 初始化 end

        #region 批量菜单
        /// <summary>
        /// Each context-menu entry reuses the matching toolbar handler with the same sender and
        /// args, so both routes act on the same selected rows.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.RunSelectedTaskMenu_Click(sender, e);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.StopSelectedTaskMenu_Click(sender, e);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            this.DeleteTaskMenu_Click(sender, e);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            this.ClearSelectedLogMenu_Click(sender, e);
        }
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The selected rows of the task grid, copied so that rows can be removed while walking
        /// them; each row's Tag is its task.
        /// </summary>
        private DataGridViewRow[] SelectedTaskRows()
        {
            // SelectedRows changes as rows are removed; copying it into an array first lets
            // DeleteTaskMenu_Click remove rows inside its loop without changing the collection
            // being walked.
            DataGridViewRow[] rows = new DataGridViewRow[dataGridView1.SelectedRows.Count];
            dataGridView1.SelectedRows.CopyTo(rows, 0);
            return rows;
        }

        private void RunSelectedTaskMenu_Click(object sender, EventArgs e)
        {
            // Tasks start in the order of the copied selection; a row whose Tag is not a Task
            // throws InvalidCastException there, and later rows are left untouched.
            foreach (DataGridViewRow row in SelectedTaskRows())
            {
                ((Task)row.Tag).Start();
            }
        }

        private void StopSelectedTaskMenu_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in SelectedTaskRows())
            {
                ((Task)row.Tag).Stop();
            }
        }

        private void DeleteTaskMenu_Click(object sender, EventArgs e)
        {
            // Each task is stopped before it leaves tasklist and the grid, so none is dropped
            // while still running.
            foreach (DataGridViewRow row in SelectedTaskRows())
            {
                Task task = (Task)row.Tag;
                task.Stop();
                // ArrayList.Remove drops the first matching entry and does nothing if the task is
                // not there.
                tasklist.Remove(task);
                // Removing the row together with the list entry keeps tasklist and the grid rows
                // in step.
                dataGridView1.Rows.Remove(row);
            }
        }

        private void ClearSelectedLogMenu_Click(object sender, EventArgs e)
        {
            // Once a log is cleared its line count falls, so the next timer1_Tick sees a mismatch
            // and rebuilds listBox1.
            foreach (DataGridViewRow row in SelectedTaskRows())
            {
                ((Task)row.Tag).ClearLog();
            }
        }

        #endregion

        #region 任务列表
        /// <summary>
        /// Puts the task into tasklist and gives it one row of the task grid, whose Tag is the task.
        /// </summary>
        private void AddTask(Task task)
        {
            tasklist.Add(task);
            // Rows.Add returns the new row's index; the Tag is set on that row at once because
            // timer1_Tick casts every row's Tag to Task.
            int index = dataGridView1.Rows.Add(task.Name, task.State, task.Gatherednum);
            dataGridView1.Rows[index].Tag = task;
        }

        /// <summary>
        /// Shows each task's state and count in its row, and in listBox1 the window's log followed
        /// by the current row's log, so no worker thread touches a control.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Walks every row, visible or not, so every row must carry a Task.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                Task task = (Task)row.Tag;
                row.Cells[taskstate.Index].Value = task.State;
                row.Cells[taskgatherednum.Index].Value = task.Gatherednum;
            }
            // With no current row there is no task, and the list then shows only formlog.
            object current = dataGridView1.CurrentRow == null ? null : dataGridView1.CurrentRow.Tag;
            // Log is read once per tick, so the length check and the refill use the same array.
            string[] log = current == null ? new string[0] : ((Task)current).Log;
            // != on object compares references. Example: formlog has 2 lines and the task's log
            // has 5, so a list of 7 items is left alone; when the log grows to 6, 7 no longer
            // equals 8 and the list is rebuilt. A log that changes text without changing length is
            // not redrawn.
            if (listBox1.Tag != current || listBox1.Items.Count != formlog.Count + log.Length)
            {
                // BeginUpdate and EndUpdate stop the list from repainting after each item during
                // the rebuild.
                listBox1.BeginUpdate();
                listBox1.Items.Clear();
                // formlog lines go first, so messages from the window sit above the task's own
                // lines.
                listBox1.Items.AddRange(formlog.ToArray());
                listBox1.Items.AddRange(log);
                listBox1.EndUpdate();
                // Remembering the task here lets the next tick skip the rebuild while nothing has
                // changed.
                listBox1.Tag = current;
            }
        }

        /// <summary>
        /// Stops every task.
        /// </summary>
        private void stop()
        {
            // tasklist must not change while this loop runs, or the ArrayList enumerator throws
            // InvalidOperationException.
            foreach (Task task in tasklist)
            {
                task.Stop();
            }
        }
        #endregion
        #region GetMetaWebMember
        /// <summary>
        /// 取得帮会员
        /// </summary>
        /// <param name="sitename">站点名</param>
        private bool GetMember(string sitename)
        {
            return false;
        }
        #endregion 采集元搜索会员 end

        /// <summary>
        /// Called at the end of a search with the array read at its start, so the box ends up
        /// holding the same lines.
        /// </summary>
        private void EndAllGetSearchTask(string[] keywords)
        {
            //关键字
            keywordstextbox.Lines = keywords;
        }


        // 任务执行情况或者到达指定时间后保存记录信息
        private void task_ClosingTask(object o, CloseTaskEventArgs e)
        {
        }
        private event LoadLogEventHandler LoadedLog;
        /// <summary>
        /// timer44 calls timer444, which stops every task through stop().
        /// </summary>
        private void timer44()
        {
            this.timer444();
        }
        private void timer444()
        {
            this.stop();
        }

        /// <summary>
        /// Reads the site settings of one kind from rules/*.rule under the current directory, each
        /// a Rule then a CompanyUrlRule written with BinaryFormatter, into arrayList as
        /// DictionaryEntry(Rule, CompanyUrlRule). Every file is read for both kinds, so a file that
        /// can't be read is told in the log on the Chinese pass only.
        /// </summary>
        private void LoadOneSiteSetting(bool ischina, ArrayList arrayList)
        {
            // With no rules folder there are no sites, and arrayList is left unchanged; the path
            // is relative, so it depends on the process's current directory.
            if (!Directory.Exists("rules"))
            {
                return;
            }
            // Directory.GetFiles guarantees no order, so the order of sites in the tree follows
            // whatever order the file system returns.
            foreach (string file in Directory.GetFiles("rules", "*.rule"))
            {
                try
                {
                    // The using block closes the file even when reading throws, so a bad file is
                    // not left open.
                    using (FileStream stream = File.OpenRead(file))
                    {
                        BinaryFormatter formatter = new BinaryFormatter();
                        // Both objects come from one stream in sequence, so the Rule must be read
                        // before the CompanyUrlRule, the order in which they were written.
                        Rule rule = (Rule)formatter.Deserialize(stream);
                        CompanyUrlRule companyurlrule = (CompanyUrlRule)formatter.Deserialize(stream);
                        // Both objects are read before the kind is checked, so a damaged file
                        // fails on both passes, not only on the one it belongs to.
                        if (rule.Ischina == ischina)
                        {
                            // The key is the Rule and the value its CompanyUrlRule; tree node Tags
                            // and buttonX12_Click unpack them in that order.
                            arrayList.Add(new DictionaryEntry(rule, companyurlrule));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, a wrong cast included, skips just this file, and the loop
                    // goes on with the next one.
                    if (ischina)
                    {
                        formlog.Add("站点设置 " + file + " 读取失败：" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Lists the stored sites of both kinds in the site tree, one checkable node a site.
        /// </summary>
        private void Form4_Load(object sender, EventArgs e)
        {
            ArrayList sites = new ArrayList();
            // Chinese sites are loaded first, so they come before the others in the tree.
            LoadOneSiteSetting(true, sites);
            LoadOneSiteSetting(false, sites);
            // With no readable rule files the tree stays empty, and a search has nothing to ask
            // for.
            foreach (DictionaryEntry site in sites)
            {
                // Nodes.Add accepts duplicate text; nodes are told apart by their Tag, not their
                // name.
                TreeNode node = treeView1.Nodes.Add(((Rule)site.Key).Rulename);
                node.Tag = site;
            }
        }

        /// <summary>
        /// 搜索: for each checked site and each keyword, asks Service2 for the task setting and
        /// makes a task of it. An empty answer means the site has no task for it.
        /// </summary>
        private void buttonX12_Click(object sender, EventArgs e)
        {
            // One Service2 instance serves every request made by this click.
            PelviNia.Service2 service = new PelviNia.Service2();
            // Lines splits the box text at line breaks; each line is trimmed below and empty ones
            // skipped.
            string[] keywords = keywordstextbox.Lines;
            foreach (TreeNode node in treeView1.Nodes)
            {
                if (!node.Checked)
                {
                    continue;
                }
                DictionaryEntry site = (DictionaryEntry)node.Tag;
                Rule rule = (Rule)site.Key;
                foreach (string line in keywords)
                {
                    // Example: the lines " 化肥", "" and "种子" give two requests for each checked
                    // site; the blank line gives none.
                    string keyword = line.Trim();
                    if (keyword == "")
                    {
                        continue;
                    }
                    string setting;
                    try
                    {
                        // Chinese sites are asked with area and city, others with country; company
                        // class, mode and the maimaitong switch go to both.
                        setting = rule.Ischina
                            ? service.GetSearchUrl(rule.Rulename, keyword, companyclasscombobox.Text, areacombobox.Text, city.Text, modecombobox.Text, maimaitongcheckbox.Checked)
                            : service.GetSearchUrlForEnglist(rule.Rulename, keyword, companyclasscombobox.Text, countrycombobox.Text, modecombobox.Text, maimaitongcheckbox.Checked);
                    }
                    catch (PelviNia.GetUrlException ex)
                    {
                        // Only GetUrlException is caught here: it is shown and that keyword
                        // skipped. Any other exception from the service ends the whole click, and
                        // EndAllGetSearchTask is then not reached.
                        MessageBox.Show(rule.Rulename + "：" + ex.Message);
                        continue;
                    }
                    // An empty answer is not parsed; the note goes into formlog, which timer1_Tick
                    // shows above the current task's log.
                    if (setting == "")
                    {
                        formlog.Add(rule.Rulename + "：没有“" + keyword + "”的搜索任务");
                        continue;
                    }
                    // A new document for each keyword, so GetSearchTask never sees the post fields
                    // of the previous one.
                    Searchdoc = new XmlDocument();
                    // LoadXml throws XmlException on malformed text, and it is not caught here.
                    Searchdoc.LoadXml(setting);
                    // The site's stored CompanyUrlRule supplies the fixed parts; Searchdoc
                    // supplies the address and the post fields.
                    AddTask(GetSearchTask(rule, (CompanyUrlRule)site.Value));
                }
            }
            // Runs after every site has been tried, even when no node was checked.
            EndAllGetSearchTask(keywords);
        }

        /// <summary>
        /// The task of the setting in Searchdoc: its address around [分页变量] and its post fields,
        /// with the site's stored Subidentity, Suburlspliter, Gatherencoding, Startnum and Setp. The
        /// rest of urlvalue after the address (tag and label) names it.
        /// </summary>
        private Task GetSearchTask(Rule rule, CompanyUrlRule siteurlrule)
        {
            // A setting without /tasksetting/url makes the cast give null, and GetAttribute then
            // throws NullReferenceException; a missing attribute gives an empty string.
            string urlvalue = ((XmlElement)Searchdoc.SelectSingleNode("/tasksetting/url")).GetAttribute("urlvalue");
            // Only the first space splits address from name. Example: "list?p=[分页变量]&k=1
            // %E7%A7%8D" gives the address before the space and, after UrlDecode as UTF-8, the
            // name 种.
            int space = urlvalue.IndexOf(' ');
            string address = space < 0 ? urlvalue : urlvalue.Substring(0, space);
            // With no space in urlvalue the task takes the rule's name.
            string taskname = space < 0 ? rule.Rulename : System.Web.HttpUtility.UrlDecode(urlvalue.Substring(space + 1));
            // Only the first marker counts. Example: "list?p=[分页变量]&k=1" gives urlfront "list?p="
            // and urlback "&k=1"; without a marker the whole address is urlfront and urlback is
            // empty.
            int pageat = address.IndexOf("[分页变量]");
            string urlfront = pageat < 0 ? address : address.Substring(0, pageat);
            string urlback = pageat < 0 ? "" : address.Substring(pageat + "[分页变量]".Length);
            PostData cutpage = null;
            ArrayList posts = new ArrayList();
            foreach (XmlElement node in Searchdoc.SelectNodes("/tasksetting/postdatas/postdata"))
            {
                // int.Parse throws FormatException when setp is missing or not a number, and the
                // task then fails; isconst and iscutpage count only when they are exactly the
                // lowercase text "true".
                PostData post = new PostData(node.GetAttribute("postname"), node.GetAttribute("isconst") == "true",
                    node.GetAttribute("poststartvalue"), int.Parse(node.GetAttribute("setp")));
                post.IsCutPage = node.GetAttribute("iscutpage") == "true";
                // If several post fields are marked as cut-page, the last one becomes cutpage,
                // while all of them stay in posts.
                if (post.IsCutPage)
                {
                    cutpage = post;
                }
                posts.Add(post);
            }
            // A setting with no post fields passes null, not an empty list.
            CompanyUrlRule companyurlrule = new CompanyUrlRule(urlfront, urlback, siteurlrule.Subidentity, siteurlrule.Suburlspliter,
                siteurlrule.Gatherencoding, siteurlrule.Startnum, siteurlrule.Setp, cutpage, posts.Count == 0 ? null : posts);
            return new Task(taskname, companyurlrule, rule);
        }

        private void labelX1_DoubleClick(object sender, System.EventArgs e)
        {



        }

        #region LoadLog
        private delegate void LoadLogEventHandler(object sender, LoadLogEventArgs e);

        #region LoadLogEventArgs
        /// <summary>
        /// Carries a task list and a result string; both can be replaced through the properties
        /// after construction.
        /// </summary>
        class LoadLogEventArgs
        {
            private ArrayList runtask;
            private string result = "";

            /// <summary>
            /// Same pattern as Form4: mirimexapplib.Startup runs once, before the first
            /// LoadLogEventArgs is created.
            /// </summary>
            static LoadLogEventArgs()
            {
                mirimexapplib.Startup();
            }

            /// <summary>
            /// Keeps the ArrayList reference it is given, so later changes to that list show
            /// through Runtask.
            /// </summary>
            public LoadLogEventArgs(ArrayList task, string result)
            {
                this.runtask = task;
                this.result = result;
            }
            public ArrayList Runtask
            {
                set { this.runtask = value; }
                get { return this.runtask; }
            }
            public string Result
            {
                set { this.result = value; }
                get { return this.result; }
            }
        }
        #endregion
        #endregion LoadLog end
        #region LoadConfig
        private delegate void LoadConfigHandle(object sender, EventArgs e);
        private LoadConfigHandle bs;
        private event LoadConfigHandle LoadConfigEvent;

        private LoadLogEventHandler bt = null;



        #endregion LoadConfig end
    }
}
