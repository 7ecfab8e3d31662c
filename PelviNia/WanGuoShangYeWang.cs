/*
 * Builds a crawl task setting for a company search whose criteria sit in the URL path rather than
 * a query string. Keyword, category and province are UTF-8 encoded into underscore-separated path
 * segments, and the URL, description and site label are wrapped in tasksetting XML with no post
 * data.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	public class WanGuoShangYeWang : IGetUrl
	{
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string urlpage = "http://china.busytrade.com/search_company_[关键字]__[行业]_[省]___-[分页变量].html";

                urlpage = urlpage.Replace("&", "&amp;");
                string shengvalue = System.Web.HttpUtility.UrlEncode(province, Encoding.UTF8);
                // Empty values leave empty segments, and "全部省" is encoded like any other name.
                // Keyword "pump" with empty category and province gives
                // search_company_pump______-[分页变量].html, with six underscores.
                urlpage = urlpage.Replace("[省]", shengvalue);
                urlpage = urlpage.Replace("[行业]", System.Web.HttpUtility.UrlEncode(categoryidvalue, Encoding.UTF8));
                urlpage = urlpage.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, Encoding.UTF8));

                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 万国商业网_搜索任务";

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
