/*
 * Builds a task-setting XML string for a search that sends only the GB2312 percent-encoded keyword
 * and the page placeholder, which is left unreplaced. The other five inputs reach only the encoded
 * summary, and postdatas stays empty.
 */
using System;
using System.Text;
using System.Web;


namespace PelviNia
{
    public class ZhongGuoQiYeXinXiWang:IGetUrl
    {
      #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                // The "&" is already escaped as "&amp;" in the template, so there is no later
                // escape pass.
                String postURL = "http://www.qiyexinxi.net/main/s.asp?w=[关键字]&amp;page=[分页变量]";
                String postdata = "";

                // Encoded without an empty check, so an empty keyword encodes to an empty string
                // and leaves w= with no value.
                postURL=postURL.Replace("[关键字]",HttpUtility.UrlEncode(keywords ,Encoding.GetEncoding("gb2312")));

                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                // Single spaces separate the URL, summary and label; UrlEncode keeps spaces out of
                // the summary.
                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 中国企业信息网_搜索任务";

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
