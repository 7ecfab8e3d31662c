/*
 * Builds a task-setting XML string for a company search that sends only the keyword, GB2312
 * percent-encoded; an empty keyword gives an empty k= value. The other inputs go only into the
 * encoded summary, and the page placeholder stays unreplaced.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class ShangJiWang2:IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                // http://www.518ad.com/CorpSearch_1_0_0_0.htm?k=%C2%DD%CC%CE&citymaid=0
                String postURL = "http://www.518ad.com/CorpSearch_[分页变量]_0_0_0.htm?k=[关键字]";
                String postdata = "";


                if (keywords != "")
                {
                    postURL = postURL.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding("gb2312")));
                }
                else
                {
                    postURL = postURL.Replace("[关键字]", "");
                }

                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                // The URL, the encoded summary and the fixed label are separated by single spaces.
                // The template holds no ampersand, so no escape step comes before the XML.
                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 商机网_搜索任务";
                 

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
