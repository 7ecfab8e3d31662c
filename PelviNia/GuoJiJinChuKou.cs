/*
 * Builds a task-setting XML string for a company search. The keyword is GB2312 percent-encoded
 * into a URL template, and ampersands become &amp; so the URL can sit in an XML attribute. The
 * URL, the encoded input summary and a fixed label are then joined by single spaces. The page
 * placeholder is left unreplaced and postdatas stays empty.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class GuoJiJinChuKou:IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                String postURL = "http://www.100trade.com/search/company.asp?page=[分页变量]&keywords=[关键字]";
                //http://www.100trade.com/search/company.asp?page=2585&keywords=%E5%8C%96%E8%82%A5
                postURL = postURL.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding("gb2312")));
                try
                {
                    postURL = postURL.Replace("&", "&amp;");
                }
                catch (Exception e)
                {
                    throw new GetUrlException(e.Message);
                }
                string postdata = "";
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                // UrlEncode turns spaces in the summary into plus signs, so the two separating
                // spaces stay unambiguous.
                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 国际进出口贸易网_搜索任务";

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
