/*
 * Builds a task-setting XML string for a company list search that carries only the keyword, UTF-8
 * percent-encoded, and the page placeholder, which stays unreplaced. An empty keyword leaves key=
 * empty. The URL, the encoded summary of all six inputs and a fixed label are joined by single
 * spaces into the url element, and postdatas stays empty.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class ZhongGuoChangShangWang:IGetUrl
    {

        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
             String taskString;

             try
             {
                 // "&amp;" is escaped in the template itself, so there is no later escape step.
                 String postURL = "http://www.changshang.com/Company/ComList.aspx?key=[关键字]&amp;pg=[分页变量]";
                 String postdata = "";


                 if (keywords != "")
                 {
                     postURL = postURL.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.UTF8));
                 }
                 else
                 {
                     postURL = postURL.Replace("[关键字]", "");
                 }

                 // Six fields joined by underscores; for example, all empty with false gives
                 // "_____False".
                 postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                 String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 中国厂商网_搜索任务";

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
