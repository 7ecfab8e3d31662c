/*
 * Builds a crawl task setting for a company search and refuses when both keyword and province are
 * empty. Keyword, business type, province and city are filled with GBK-encoded values or blanks,
 * and the URL, a criteria description and a site label are wrapped in tasksetting XML with no post
 * data. The country1 value is fixed in the template as raw text.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class ZhongGuoLEDZhaoMingWang : IGetUrl
    {
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string urlpage = "http://www.ledcac.com/search/searchcor.jsp?sortid=&typeid=&typeid_2=&keywords=[关键字]&qylb=[经营模式]&country1=中国&province=[省]&city=[市]&datetime=&show=&page=[分页变量]";

                string ztdescription;
                string urlSetting;
                string posturl;

                urlpage = urlpage.Replace("&", "&amp;");

                // Only keywords and province are tested, and "全部省" or null in either counts as
                // given. The GetUrlException thrown here is caught below and rethrown as a new one
                // with the same message.
                if (keywords == "" && province == "")
                {
                    ztdescription = "";  // 任务描写
                    ztdescription += "搜索关键字、企业分类、所在省份不能同时为空！";
                    urlSetting = ztdescription;
                    throw new GetUrlException(urlSetting);
                }

                string shengvalue = "";
                if (province == "全部省" || province == "" || province == null)
                    shengvalue = "";
                else
                    shengvalue = HttpUtility.UrlEncode(province, Encoding.GetEncoding(936));
                urlpage = urlpage.Replace("[省]", shengvalue);


                // "全部市" or an empty city leaves city= blank. A null city takes the encode branch,
                // which yields null and removes the placeholder, so it is also blank.
                if (city != "" && city != "全部市")
                    urlpage = urlpage.Replace("[市]", HttpUtility.UrlEncode(city, Encoding.GetEncoding(936)));
                else
                    urlpage = urlpage.Replace("[市]", "");


                if (keywords != "")
                {
                    urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                }
                else
                {
                    urlpage = urlpage.Replace("[关键字]", "");
                }


                // A biztype of "0" counts as none, like an empty one, and leaves qylb= blank.
                if (biztype != "" && biztype != "0")
                {
                    urlpage = urlpage.Replace("[经营模式]", HttpUtility.UrlEncode(biztype, Encoding.GetEncoding(936)));
                }
                else
                {
                    urlpage = urlpage.Replace("[经营模式]", "");
                }



                ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 中国LED广告照明网_搜索任务";

                urlSetting = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + posturl + "\" /><postdatas></postdatas></tasksetting>";


                return urlSetting;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }
}
