/*
 * Builds a task-setting XML string for a directory search whose query carries the page
 * placeholder, left unreplaced, and the keyword, GB2312 percent-encoded even when empty. After
 * ampersands are escaped for the XML attribute, the URL, the encoded summary of all six inputs and
 * a fixed label are joined by single spaces. Postdatas stays empty.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class ZhongGuoShiPinWang:IGetUrl
    {

        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                String postURL = "http://www.cnfood.gov.cn/qyml_search.asp?page=[分页变量]&keywords=[关键字]";
                //http://www.cnfood.gov.cn/qyml_search.asp?page=185&keywords=%E9%A3%9F%E5%93%81
                postURL = postURL.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding("gb2312")));
                try
                {
                    // Turns the one separator between page and keywords into &amp;; the encoded
                    // keyword holds no raw ampersand.
                    postURL = postURL.Replace("&","&amp;");
                }
                catch (Exception e)
                {
                    throw new GetUrlException(e.Message);
                }
                string postdata = "";
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 中国食品网_搜索任务";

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
