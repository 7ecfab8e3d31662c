/*
 * Builds a crawler task for a company search on one site: the keyword is UTF-8 encoded into the
 * file name and the page placeholder is left for the crawler to fill in. All six inputs appear
 * only in a label after the address, and any exception is rethrown as GetUrlException with only
 * its message.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class ZhongGuoShiPinJiXieWang:IGetUrl
    {

        #region IGetUrl 成员

        /// <summary>
        /// Builds a task whose page number and keyword are parts of the file name:
        /// list_p{page}_k{keyword}.html.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                //http://www.foodjx.com/Company/a_t0/list_p1_kmitsui.html

                String postURL = "http://www.foodjx.com/Company/a_t0/list_p[分页变量]_k[关键字].html";
                //http://www.foodjx.com/Company/a_t0/list_p2_k%e9%a3%9f%e5%93%81.html
                //http://www.foodjx.com/Company/a_t0/list_p1_k%e9%a3%9f%e5%93%81.html
                postURL = postURL.Replace("&","&amp;");
                // The keyword follows "_k" directly, so an empty keyword gives "list_p1_k.html".
                postURL = postURL.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.UTF8));
                string postdata = "";
                // Unused inputs still go in, so an empty one leaves two "_" side by side, for
                // example "abc____x_False".
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                // Encoding the label keeps its spaces from adding extra space-separated parts to
                // the url value.
                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 中国食品机械网_搜索任务";

                // The postdatas element stays empty, so no form fields are posted.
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
