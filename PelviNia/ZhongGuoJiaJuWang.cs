/*
 * Builds a crawl task setting for a company search whose keyword, province and page number are
 * path segments. Values are GBK-encoded, and the URL, a criteria description and a site label are
 * wrapped in tasksetting XML with no post data.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class ZhongGuoJiaJuWang : IGetUrl
    {
        public ZhongGuoJiaJuWang()
        {
        }


        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string urlpage = "http://www.jiaju.cc/company/search/key-[关键字]_prov-[省]_page-[分页变量].html";

                urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                try
                {
                    urlpage = urlpage.Replace("&", "&amp;");
                }
                catch (Exception ex)
                {
                    throw new GetUrlException(ex.Message);
                }
                // An empty province or "全部省" leaves prov- with nothing after it, as in
                // key-pump_prov-_page-[分页变量].html. A null province takes the encode branch, which
                // returns null and drops the placeholder the same way.
                if (province != "" && province != "全部省")
                {
                    urlpage = urlpage.Replace("[省]", HttpUtility.UrlEncode(province, Encoding.GetEncoding(936)));
                }
                else
                {
                    urlpage = urlpage.Replace("[省]", "");
                }

                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 中国家具网_搜索任务";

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
