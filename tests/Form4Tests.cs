/*
 * Drives the task grid's right-click batch menu against tasks that gather from a local test site.
 * ThreeTasks adds three tasks through the window's private AddTask method and selects rows 0 and
 * 2. Click then fires a menu item by its name. Each test checks the state strings and logs of the
 * tasks, and also checks that the unselected row is left alone.
 */
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace nongyecaiji.Tests
{
    /// <summary>
    /// The shared collection makes xUnit run these tests one at a time with the search tests, which
    /// change the process's current directory while a window is open.
    /// </summary>
    [Collection("Form4")]
    public class Form4Tests
    {
        private static object Call(Form4 form, string method, params object[] args)
        {
            // Calls a private instance method by name through reflection; any exception the method
            // throws arrives wrapped in a TargetInvocationException.
            return typeof(Form4).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        /// <summary>
        /// Three tasks in the grid of a new window, gathering from the site; rows 0 and 2 selected.
        /// </summary>
        private static Task[] ThreeTasks(Form4 form, DataGridView grid, LocalSite site)
        {
            // Every address points at the local site, so a running task only ever requests pages
            // from 127.0.0.1.
            Task[] tasks = Enumerable.Range(0, 3).Select(i => new Task("t" + i,
                new CompanyUrlRule(site.Root + "list?page=", "", site.Root + "c/", "\"", Encoding.GetEncoding(936), 1, 1, null, null),
                new Rule())).ToArray();
            foreach (Task task in tasks)
            {
                // AddTask gives each task a grid row; later code finds the task again through that
                // row's Tag.
                Call(form, "AddTask", task);
            }
            // The grid may have selected a row while rows were being added, so the selection is
            // cleared first to leave exactly rows 0 and 2 selected.
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            grid.Rows[2].Selected = true;
            return tasks;
        }

        private static void Click(DataGridView grid, string item)
        {
            // Menu items are looked up by their Name; PerformClick raises Click even though the
            // menu is never shown.
            grid.ContextMenuStrip.Items[item].PerformClick();
        }

        [Fact]
        public void BatchMenuRunsSelectedTasksAndClearsTheirLogs()
        {
            // Every request gets a page with an empty list, so running tasks find nothing and
            // reach the done state quickly.
            using (LocalSite site = new LocalSite((path, body) => LocalSite.Gbk("<ul></ul>")))
            using (Form4 form = new Form4())
            {
                DataGridView grid = (DataGridView)form.Controls.Find("dataGridView1", true)[0];
                Task[] tasks = ThreeTasks(form, grid, site);

                Click(grid, "toolStripMenuItem2");
                // Tasks run off the test thread, so this polls for up to ten seconds instead of
                // reading the state once.
                Assert.True(LocalSite.WaitFor(() => tasks[0].State == "完成" && tasks[2].State == "完成"));
                Assert.Equal("停止", tasks[1].State);
                Assert.NotEmpty(tasks[0].Log);
                // An empty log for the unselected row shows that it never started.
                Assert.Empty(tasks[1].Log);

                Click(grid, "toolStripMenuItem5");
                Assert.Empty(tasks[0].Log);
                Assert.Empty(tasks[2].Log);
            }
        }

        [Fact]
        public void BatchMenuStopsAndDeletesSelectedTasksAndStopStopsAll()
        {
            // Every request blocks on this gate, so the selected tasks stay in the running state
            // for as long as the test needs.
            ManualResetEvent release = new ManualResetEvent(false);
            using (LocalSite site = new LocalSite((path, body) => { release.WaitOne(); return null; }))
            using (Form4 form = new Form4())
            {
                DataGridView grid = (DataGridView)form.Controls.Find("dataGridView1", true)[0];
                Task[] tasks = ThreeTasks(form, grid, site);

                Click(grid, "toolStripMenuItem2");
                // Running sets the state at once, so no waiting is needed before this check; the
                // unselected row 1 stays stopped.
                Assert.Equal(new[] { "运行", "停止", "运行" }, tasks.Select(t => t.State).ToArray());
                Click(grid, "toolStripMenuItem3");
                Assert.Equal(new[] { "停止", "停止", "停止" }, tasks.Select(t => t.State).ToArray());

                grid.SelectAll();
                Click(grid, "toolStripMenuItem2");
                // The private stop method stops every task, not only the selected ones.
                Call(form, "stop");
                Assert.Equal(new[] { "停止", "停止", "停止" }, tasks.Select(t => t.State).ToArray());

                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                grid.Rows[2].Selected = true;
                Click(grid, "toolStripMenuItem4");
                // Deleting removes the selected rows and also removes their tasks from tasklist,
                // so only task 1 is left in both.
                Assert.Equal(new object[] { tasks[1] }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Tag).ToArray());
                Assert.Single((System.Collections.ArrayList)typeof(Form4).GetField("tasklist", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                // Opening the gate lets the blocked request handlers return before the site and
                // the window are disposed.
                release.Set();
            }
        }
    }
}
