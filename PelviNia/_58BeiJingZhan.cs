/*
 * Builds a task-setting XML string for a listing search. City becomes the leftmost host label and
 * the category the first path segment, both inserted unencoded, and the keyword fills the key
 * query value. The URL, the encoded summary of all six inputs and a fixed label are joined by
 * spaces, and the page placeholder after pn stays unreplaced.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class _58BeiJingZhan:IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                String postURL = "http://[市].58.com/[行业]/pn[分页变量]/?key=[关键字]";
                postURL = postURL.Replace("&", "&amp;");
                // An empty city leaves the host beginning with a dot, and an empty category leaves
                // "//" in the path.
                postURL = postURL.Replace("[市]", city);
                postURL = postURL.Replace("[行业]", categoryidvalue);
                // The keyword is GB2312 percent-encoded, as in the sample below.
                postURL = postURL.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding("gb2312")));
                //http://beijing.58.com/oilp/pn2/?key=%cd%bc%c6%ac%bc%d3%b9%a4%d3%d0%cf%de%d4%f0%c8%ce
                String postdata = "";
			
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 58同城_搜索任务";
			
                taskString = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + taskUrlString + "\" /><postdatas></postdatas></tasksetting>";

                return taskString;
            }
            catch (Exception e)
            {
                throw new GetUrlException(e.Message);
            }
        }

        #endregion
    }
}
