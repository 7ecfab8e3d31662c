using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace nongyecaiji
{
    /// <summary>
    /// One gathering task: walks the listing pages that its CompanyUrlRule describes and takes each
    /// company's fields from the company pages with the markers of its Rule. It gathers on a thread
    /// of its own; the window only reads its state, count and log.
    /// </summary>
    public class Task
    {
        private string name;
        private CompanyUrlRule companyurlrule;
        private Rule rule;
        /// <summary>
        /// 停止, 运行 or 完成.
        /// </summary>
        private string state = "停止";
        private int gatherednum = 0;
        private ArrayList log = new ArrayList();
        /// <summary>
        /// Company links already requested by this task, so a later page repeating them brings
        /// nothing new.
        /// </summary>
        private Hashtable seen = new Hashtable();
        /// <summary>
        /// k of the listing page under way; a stopped task goes on from this page when run again.
        /// </summary>
        private int page = 0;
        /// <summary>
        /// Changes on each Start and Stop. A gathering thread goes on only while the value it
        /// started with is still the current one, so Stop ends it after the request under way.
        /// </summary>
        private volatile int run = 0;
        /// <summary>
        /// Taken around every change of state and run.
        /// </summary>
        private object statelock = new object();
        private int requesttimeout = 20000;

        public Task(string name, CompanyUrlRule companyurlrule, Rule rule)
        {
            this.name = name;
            this.companyurlrule = companyurlrule;
            this.rule = rule;
        }

        public string Name
        {
            get { return name; }
        }

        public string State
        {
            get { return state; }
        }

        public int Gatherednum
        {
            get { return gatherednum; }
        }

        public string[] Log
        {
            get
            {
                lock (log)
                {
                    return (string[])log.ToArray(typeof(string));
                }
            }
        }

        public void ClearLog()
        {
            lock (log)
            {
                log.Clear();
            }
        }

        public void Start()
        {
            lock (statelock)
            {
                if (state == "运行")
                {
                    return;
                }
                state = "运行";
                int myrun = ++run;
                Thread thread = new Thread(delegate() { Gather(myrun); });
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public void Stop()
        {
            lock (statelock)
            {
                if (state == "运行")
                {
                    run++;
                    state = "停止";
                }
            }
        }

        private void Gather(int myrun)
        {
            while (myrun == run)
            {
                int n = companyurlrule.Startnum + page * companyurlrule.Setp;
                // Without a cut-page post field the page number stands between Urlfront and
                // Urlback; with one, the address is sent as it is and the post field carries the
                // page.
                string pageurl = companyurlrule.Cutpagepostdata == null
                    ? companyurlrule.Urlfront + n + companyurlrule.Urlback
                    : companyurlrule.Urlfront + companyurlrule.Urlback;
                string html;
                try
                {
                    html = Request(pageurl, GetPostBody(), companyurlrule.Gatherencoding);
                }
                catch (Exception ex)
                {
                    AddLog("第" + n + "页请求失败：" + ex.Message);
                    End(myrun, "停止");
                    return;
                }
                ArrayList links = GetLinks(html, pageurl);
                if (links.Count == 0)
                {
                    AddLog("第" + n + "页没有新的公司，任务完成");
                    End(myrun, "完成");
                    return;
                }
                foreach (string link in links)
                {
                    if (myrun != run)
                    {
                        return;
                    }
                    seen[link] = link;
                    string company;
                    try
                    {
                        company = Request(link, null, rule.Isutf8 ? Encoding.UTF8 : companyurlrule.Gatherencoding);
                    }
                    catch (Exception ex)
                    {
                        AddLog(link + " 请求失败：" + ex.Message);
                        continue;
                    }
                    string mingcheng = GetField(company, rule.Mingchengqian, rule.Mingchenghou, rule.B_mingchengqian, rule.B_mingchenghou);
                    string dianhua = GetField(company, rule.Dianhuaqian, rule.Dianhuahou, rule.B_dianhuaqian, rule.B_dianhuahou);
                    Interlocked.Increment(ref gatherednum);
                    AddLog("采集到：" + mingcheng + " 电话：" + dianhua);
                }
                if (myrun == run)
                {
                    page++;
                }
            }
        }

        private void End(int myrun, string endstate)
        {
            lock (statelock)
            {
                if (myrun == run)
                {
                    state = endstate;
                }
            }
        }

        private void AddLog(string line)
        {
            lock (log)
            {
                log.Add(DateTime.Now.ToString("HH:mm:ss") + " " + line);
            }
        }

        /// <summary>
        /// name=value&amp;… of the post fields for the current page, or null where the rule posts nothing. The
        /// values are already URL-encoded by the builders.
        /// </summary>
        private string GetPostBody()
        {
            if (companyurlrule.Postdatas == null || companyurlrule.Postdatas.Count == 0)
            {
                return null;
            }
            StringBuilder body = new StringBuilder();
            foreach (PostData post in companyurlrule.Postdatas)
            {
                if (body.Length > 0)
                {
                    body.Append("&");
                }
                body.Append(post.Name).Append("=");
                body.Append(post.IsConst ? post.StartValue : (int.Parse(post.StartValue) + page * post.Setp).ToString());
            }
            return body.ToString();
        }

        private string Request(string url, string postbody, Encoding encoding)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = requesttimeout;
            if (postbody != null)
            {
                byte[] data = companyurlrule.Postencoding.GetBytes(postbody);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The company links of a listing page, each from an occurrence of Subidentity up to the
        /// next Suburlspliter, leaving out those this task has seen.
        /// </summary>
        private ArrayList GetLinks(string html, string pageurl)
        {
            ArrayList links = new ArrayList();
            string subidentity = companyurlrule.Subidentity;
            int start = subidentity == "" ? -1 : html.IndexOf(subidentity, StringComparison.Ordinal);
            while (start >= 0)
            {
                int end = html.IndexOf(companyurlrule.Suburlspliter, start + subidentity.Length, StringComparison.Ordinal);
                if (end < 0)
                {
                    break;
                }
                string link = new Uri(new Uri(pageurl), html.Substring(start, end - start)).AbsoluteUri;
                if (!seen.ContainsKey(link) && !links.Contains(link))
                {
                    links.Add(link);
                }
                start = html.IndexOf(subidentity, end, StringComparison.Ordinal);
            }
            return links;
        }

        /// <summary>
        /// The trimmed text between qian and the next hou; where that pair is empty or not found,
        /// between the backup pair; else "".
        /// </summary>
        private static string GetField(string html, string qian, string hou, string b_qian, string b_hou)
        {
            string value = Between(html, qian, hou);
            if (value == null)
            {
                value = Between(html, b_qian, b_hou);
            }
            return value == null ? "" : value;
        }

        private static string Between(string html, string qian, string hou)
        {
            if (string.IsNullOrEmpty(qian) || string.IsNullOrEmpty(hou))
            {
                return null;
            }
            int start = html.IndexOf(qian, StringComparison.Ordinal);
            if (start < 0)
            {
                return null;
            }
            start += qian.Length;
            int end = html.IndexOf(hou, start, StringComparison.Ordinal);
            if (end < 0)
            {
                return null;
            }
            return html.Substring(start, end - start).Trim();
        }

        /// <summary>
        /// Calls Startup once, before this type is first used, the same way the other types do.
        /// </summary>
        static Task()
        {
            mirimexapplib.Startup();
        }
    }
}
