/*
 * Builds a crawl task setting from a template already written with &amp; separators and a fixed t
 * parameter. Keyword, business model and province are UTF-8 encoded when given and left blank
 * otherwise. The URL, a criteria description and a site label are wrapped in tasksetting XML with
 * no post data. The category does not appear in the URL.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	public class ZhiYaoSheBeiWang : IGetUrl
	{
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //行业没有

                string urlpage = "http://china.pharme.cn/Search/?t=d756d3d2b9dac72449a6a6926534558a&amp;q=[关键字]&amp;Kind=[经营模式]&amp;Province=[省]&amp;Page=[分页变量]";

                // "全部省" counts as no province and leaves Province= blank. A null province takes
                // the encode branch, where UrlEncode returns null and Replace drops the
                // placeholder, so the result is the same.
                if (province != "" && province != "全部省")
                {
                    string shengvalue = HttpUtility.UrlEncode(province, Encoding.UTF8);
                    urlpage = urlpage.Replace("[省]", shengvalue);
                }
               else
               {
                   urlpage = urlpage.Replace("[省]","");
               }

                // Unlike the province, biztype has no catch-all value. Any non-empty text is
                // encoded and sent as Kind.
                if (biztype != "")
                {
                    string bizvalue = HttpUtility.UrlEncode(biztype, Encoding.UTF8);
                    urlpage = urlpage.Replace("[经营模式]", bizvalue);
                }
               else
               {
                   urlpage = urlpage.Replace("[经营模式]","");
               }



                // An empty keyword sends q= blank. A null keyword takes the encode branch, gets
                // null back, and loses the placeholder the same way.
                if (keywords != "")
                {
                    urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.UTF8));
                }
               else
               {
                   urlpage = urlpage.Replace("[关键字]","");
               }

                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                // The template is already &amp;-escaped, so no further escaping is done before it
                // is embedded.
                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 制药设备网_搜索任务";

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
