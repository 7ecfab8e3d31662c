/*
 * Each test writes site setting files into a new temporary folder, makes that folder the current
 * directory and shows the window, which loads rules/ into the site tree. Search ticks every site,
 * fills the keyword lines, empties the class box and clicks the search button. Tasks reads the
 * created tasks back from the grid rows, and Log forces a timer tick before reading the log list.
 * Dispose closes the window and restores the old directory, and the shared collection keeps this
 * from overlapping the grid tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace nongyecaiji.Tests
{
    /// <summary>
    /// The site tree and the search of a window opened in a folder holding rules/.
    /// </summary>
    [Collection("Form4")]
    public class SearchTests : IDisposable
    {
        /// <summary>
        /// Captured when the test instance is built, before Open moves the current directory.
        /// </summary>
        private readonly string olddir = Directory.GetCurrentDirectory();
        private Form4 form;

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls too; indexing [0] throws if no control has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Writes a site setting file for each (name, ischina) pair, then opens the window there.
        /// </summary>
        private void Open(params object[] sites)
        {
            // A folder named by a new GUID keeps the setting files of different tests apart.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(dir, "rules"));
            // The arguments come in pairs, name then ischina, so ("中国农业网", true) writes one file,
            // 中国农业网.rule.
            for (int i = 0; i < sites.Length; i += 2)
            {
                Rule rule = new Rule { Rulename = (string)sites[i], Ischina = (bool)sites[i + 1] };
                CompanyUrlRule urlrule = new CompanyUrlRule { Subidentity = "/company/", Suburlspliter = "\"" };
                using (FileStream stream = File.Create(Path.Combine(dir, "rules", rule.Rulename + ".rule")))
                {
                    // Each file holds two serialized objects one after the other, the Rule first
                    // and then its CompanyUrlRule.
                    new BinaryFormatter().Serialize(stream, rule);
                    new BinaryFormatter().Serialize(stream, urlrule);
                }
            }
            // This file is not a serialized setting; the tests expect it to produce a log line and
            // no tree node.
            File.WriteAllText(Path.Combine(dir, "rules", "bad.rule"), "not a setting");
            // The current directory is changed before the window is built, because the window
            // looks for rules/ in the folder it is opened in.
            Directory.SetCurrentDirectory(dir);
            form = new Form4();
            // Showing the window raises its Load event, which fills the tree.
            form.Show();
        }

        private void Search(params string[] keywords)
        {
            foreach (TreeNode node in Find<TreeView>("treeView1").Nodes)
            {
                node.Checked = true;
            }
            Find<TextBox>("keywordstextbox").Lines = keywords;
            // The class box is emptied here instead of being left on its designer default.
            Find<ComboBox>("companyclasscombobox").Text = "";
            Find<Button>("buttonX12").PerformClick();
        }

        private string[] Log()
        {
            // The timer only fires from a message loop, so its handler is called directly to bring
            // pending log lines into the list box before they are read.
            typeof(Form4).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            return Find<ListBox>("listBox1").Items.Cast<string>().ToArray();
        }

        private Task[] Tasks()
        {
            // Each grid row's Tag holds its Task.
            return Find<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (Task)r.Tag).ToArray();
        }

        private static CompanyUrlRule UrlRule(Task task)
        {
            // The task's url setting is private, so it is read through reflection.
            return (CompanyUrlRule)typeof(Task).GetField("companyurlrule", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(task);
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.SetCurrentDirectory(olddir);
        }

        [Fact]
        public void SiteSettingFilesLoadIntoTheTreeAndABadOneIsLogged()
        {
            Open("中国农业网", true, "Alibaba", false);

            // The file that could not be read adds no node; only the two good settings appear.
            Assert.Equal(new[] { "中国农业网", "Alibaba" }, Find<TreeView>("treeView1").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.Contains(Log(), line => line.Contains("bad.rule"));
        }

        [Fact]
        public void SearchMakesATaskForEachCheckedSiteAndKeyword()
        {
            Open("中国农业网", true, "Alibaba", false);
            // Two sites and three keyword lines, one of them empty, give 2 × 2 = 4 tasks: the
            // empty line is skipped, and tasks follow site order, then keyword order.
            Search("apple", "", "green pear");

            Task[] tasks = Tasks();
            Assert.Equal(4, tasks.Length);
            Assert.Equal(new[] { "apple", "green pear", "apple", "green pear" }, tasks.Select(t => t.Name.Split('_')[0]).ToArray());
            Assert.Equal("http://www.agronet.com.cn/company/List?page=", UrlRule(tasks[1]).Urlfront);
            // The built address is split at the page placeholder into Urlfront and Urlback, and
            // the space in "green pear" becomes a +.
            Assert.Equal("&objCateID=0&city=0&areaID=&workingType=0&vipRoleLevelID=-1&q=green+pear", UrlRule(tasks[1]).Urlback);
            Assert.Equal("http://www.alibaba.com/suppliers/apple/--------------------------/", UrlRule(tasks[2]).Urlfront);
            Assert.Equal(".html", UrlRule(tasks[2]).Urlback);
            // The sub-page settings from the site file carry over into the task, and a site paged
            // by address has no cut-page post field.
            Assert.Equal("/company/", UrlRule(tasks[2]).Subidentity);
            Assert.Null(UrlRule(tasks[2]).Cutpagepostdata);
            // Searching leaves the keyword lines, including the empty one, as the user typed them.
            Assert.Equal(new[] { "apple", "", "green pear" }, Find<TextBox>("keywordstextbox").Lines);
        }

        [Fact]
        public void ASiteThatServiceDoesNotKnowMakesNoTaskAndALogLine()
        {
            Open("无名网", true);
            Search("apple");

            Assert.Empty(Tasks());
            // The log line names both the unknown site and the keyword, and no task is added to
            // the grid.
            Assert.Contains(Log(), line => line.Contains("无名网") && line.Contains("apple"));
        }

        [Fact]
        public void APostPagedSiteGivesATaskWithItsCutPageField()
        {
            Open("千禧网", true);
            Find<ComboBox>("areacombobox").Text = "山东";
            Search("apple");

            CompanyUrlRule urlrule = UrlRule(Tasks().Single());
            // For this post-paged site the address is fixed, and the page number goes in the
            // topage post field, which is one of six post fields kept in this order.
            Assert.Equal("http://b2b.qx100.com/qy/list/apple.html", urlrule.Urlfront + urlrule.Urlback);
            Assert.Equal("topage", urlrule.Cutpagepostdata.Name);
            Assert.Equal(new[] { "select1", "gggid", "keyword", "topage", "sf", "cs" }, urlrule.Postdatas.Cast<PostData>().Select(p => p.Name).ToArray());
        }
    }
}
