/*
 * Builds a crawl task setting for a company search. Keyword, province and business-model
 * placeholders are filled with GBK-encoded (code page 936) values, and the URL, a criteria
 * description and a site label are wrapped in tasksetting XML with no post data.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class ShiPinShangWuWang : IGetUrl
    {
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string urlpage = "http://www.21food.cn/company/search.jsp?pageNo=[分页变量]&keys=[关键字]&province=[省]&model=[经营模式]";

                urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                // The & escape runs after the keyword goes in but before province and biztype. The
                // encoded values contain no &, so this order does not change the result. The inner
                // catch rewraps the message, and the outer catch wraps it again.
                try
                {
                    urlpage = urlpage.Replace("&", "&amp;");
                }
                catch(Exception ex)
                {
                    throw new GetUrlException(ex.Message);
                }
                // Province and biztype go in as given, with no special case for "全部省". An empty
                // string leaves the parameter blank.
                urlpage = urlpage.Replace("[省]", HttpUtility.UrlEncode(province, Encoding.GetEncoding(936)));
                urlpage = urlpage.Replace("[经营模式]", HttpUtility.UrlEncode(biztype, Encoding.GetEncoding(936)));

                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 食品商务网_搜索任务";

                string urlSetting = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + posturl + "\" /><postdatas></postdatas></tasksetting>";


                return urlSetting;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }
}
