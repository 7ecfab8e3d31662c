/*
 * Runs Task end to end against a LocalSite stub that answers by path and request body, covering
 * GET and POST paging, which company links get fetched, and when paging stops. MarkerRule supplies
 * the name and phone markers. Links builds listing HTML that points at root + c/. Company serves
 * the company pages and returns null for unknown paths.
 */
using System.Collections;
using System.Linq;
using System.Text;
using Xunit;

namespace nongyecaiji.Tests
{
    public class TaskTests
    {
        /// <summary>
        /// There are two phone marker pairs. The Dianhua pair fits pages 1 and 2, while page 3 has
        /// only the table layout, which only the B_dianhua pair can match.
        /// </summary>
        private static Rule MarkerRule()
        {
            Rule rule = new Rule();
            rule.Mingchengqian = "<h1>";
            rule.Mingchenghou = "</h1>";
            rule.Dianhuaqian = "电话：";
            rule.Dianhuahou = "<";
            rule.B_dianhuaqian = "<td>Tel</td><td>";
            rule.B_dianhuahou = "</td>";
            return rule;
        }

        private static string Links(string root, params string[] names)
        {
            return "<ul>" + string.Concat(names.Select(n => "<li><a href=\"" + root + "c/" + n + ".html\">" + n + "</a></li>")) + "</ul>";
        }

        private static byte[] Company(string path)
        {
            switch (path)
            {
                case "/c/1.html": return LocalSite.Gbk("<h1>甲公司</h1><p>电话：0571-1</p>");
                // The spaces inside the h1 are expected to be gone in the log line, which reads
                // 乙公司 电话：0571-2.
                case "/c/2.html": return LocalSite.Gbk("<h1> 乙公司 </h1><p>电话：0571-2</p>");
                case "/c/3.html": return LocalSite.Gbk("<h1>丙公司</h1><table><tr><td>Tel</td><td>0571-3</td></tr></table>");
                default: return null;
            }
        }

        [Fact]
        public void GathersGbkListingPagesUntilAPageBringsNoNewLink()
        {
            // root is assigned only after the site starts, so the handler closure reads it at
            // request time when building links.
            string root = null;
            using (LocalSite site = new LocalSite((path, body) =>
            {
                switch (path)
                {
                    case "/list?page=0&kw=x": return LocalSite.Gbk(Links(root, "1", "2"));
                    case "/list?page=20&kw=x": return LocalSite.Gbk(Links(root, "2", "3", "9"));
                    case "/list?page=40&kw=x": return LocalSite.Gbk(Links(root, "1"));
                    default: return Company(path);
                }
            }))
            {
                root = site.Root;
                // Start 0 and step 20 give page=0, 20 and 40. Page 0 brings 1 and 2, page 20
                // brings the new 3 and 9, and page 40 brings only 1, which was already seen, so no
                // fourth listing is requested.
                CompanyUrlRule urlrule = new CompanyUrlRule(root + "list?page=", "&kw=x", root + "c/", "\"", Encoding.GetEncoding(936), 0, 20, null, null);
                Task task = new Task("test", urlrule, MarkerRule());
                task.Start();

                Assert.True(LocalSite.WaitFor(() => task.State == "完成"), string.Join("\n", task.Log));
                Assert.Equal(3, task.Gatherednum);
                string log = string.Join("\n", task.Log);
                Assert.Contains("甲公司 电话：0571-1", log);
                Assert.Contains("乙公司 电话：0571-2", log);
                Assert.Contains("丙公司 电话：0571-3", log);
                // 9.html has no case in Company, so the stub returns null and the failure is
                // logged, leaving Gatherednum at 3.
                Assert.Contains("9.html 请求失败", log);
                Assert.Equal(new[] { "GET /list?page=0&kw=x", "GET /list?page=20&kw=x", "GET /list?page=40&kw=x" },
                    site.Requests.Where(r => r.Contains("/list")).ToArray());
                // 2.html appears on two listing pages but must be fetched only once.
                Assert.Single(site.Requests, "GET /c/2.html");
            }
        }

        [Fact]
        public void PostsEachPageThroughTheCutPageField()
        {
            string root = null;
            using (LocalSite site = new LocalSite((path, body) =>
            {
                if (path != "/search")
                {
                    return Company(path);
                }
                switch (body)
                {
                    // Bodies follow the order of the posts list, kw then page, with the cut-page
                    // value counting up from 1 by step 1.
                    case "kw=%C5%A9&page=1": return LocalSite.Gbk(Links(root, "1"));
                    case "kw=%C5%A9&page=2": return LocalSite.Gbk(Links(root, "2"));
                    default: return LocalSite.Gbk("<ul></ul>");
                }
            }))
            {
                root = site.Root;
                PostData cutpage = new PostData("page", false, "1", 1);
                cutpage.IsCutPage = true;
                ArrayList posts = new ArrayList { new PostData("kw", true, "%C5%A9", 0), cutpage };
                CompanyUrlRule urlrule = new CompanyUrlRule(root + "search", "", root + "c/", "\"", Encoding.GetEncoding(936), 1, 1, cutpage, posts);
                Task task = new Task("post", urlrule, MarkerRule());
                task.Start();

                Assert.True(LocalSite.WaitFor(() => task.State == "完成"), string.Join("\n", task.Log));
                Assert.Equal(2, task.Gatherednum);
                // Page 3 gets an empty list, which ends paging after three posts and two gathered
                // companies.
                Assert.Equal(new[] { "POST /search kw=%C5%A9&page=1", "POST /search kw=%C5%A9&page=2", "POST /search kw=%C5%A9&page=3" },
                    site.Requests.Where(r => r.StartsWith("POST")).ToArray());
            }
        }
    }
}
