/*
 * Builds a task-setting XML string for a search whose query carries a fixed t= token, the keyword,
 * a business type and a province, each UTF-8 percent-encoded or emptied. An empty string empties
 * each field, and "全部省" also empties the province. Category, city and memberlevel reach only the
 * encoded summary. The page placeholder stays unreplaced and postdatas stays empty.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class ZhongGuoShuiChuLiSheBeiWang:IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                // The template already holds "&amp;", so no later escape pass is needed; running
                // one would produce "&amp;amp;".
                String postURL = "http://china.watere.cn/Search/?t=d756d3d2b9dac72449a6a6926534558a&amp;q=[关键字]&amp;Kind=[经营模式]&amp;Province=[省]&amp;Page=[分页变量]";
                String postdata = "";

                // For example, "全部省" leaves Province= with no value, while the parameter itself
                // stays in the query.
                if (province != "" && province != "全部省")
                {
                    string province_utf8 = HttpUtility.UrlEncode(province, Encoding.UTF8);
                    postURL = postURL.Replace("[省]", province_utf8);
                }
                else
                {
                    postURL = postURL.Replace("[省]", "");
                }

                if (biztype != "")
                {
                    string biztype_utf8 = HttpUtility.UrlEncode(biztype, Encoding.UTF8);
                    postURL = postURL.Replace("[经营模式]", biztype_utf8);
                }
                else
                {
                    postURL = postURL.Replace("[经营模式]", "");
                }

                // Filled last, but the order does not matter, because UrlEncode escapes brackets
                // and so no filled value can contain another placeholder's text.
                if (keywords != "")
                {
                    postURL = postURL.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.UTF8));
                }
                else
                {
                    postURL = postURL.Replace("[关键字]", "");
                }

                // Underscore-joined raw inputs, with the bool as True or False, URL-encoded when
                // added below.
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 中国水处理设备网_搜索任务";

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
