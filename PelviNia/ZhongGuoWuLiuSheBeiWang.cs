/*
 * Builds a crawl task setting from a template already written with &amp; separators and a fixed t
 * parameter. Keyword, business model and province are UTF-8 encoded or left blank, and the URL, a
 * criteria description and a site label are wrapped in tasksetting XML with no post data. The
 * category does not appear in the URL.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	public class ZhongGuoWuLiuSheBeiWang : IGetUrl
	{
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //行业没有

                string urlpage = "http://china.56en.com/Search/?t=d756d3d2b9dac72449a6a6926534558a&amp;q=[关键字]&amp;Kind=[经营模式]&amp;Province=[省]&amp;Page=[分页变量]";

                // An empty province or "全部省" leaves Province= blank. A null province takes the
                // encode branch, gets null back, and loses the placeholder the same way.
                if (province != "" && province != "全部省")
                {
                    string shengvalue = HttpUtility.UrlEncode(province, Encoding.UTF8);
                    urlpage = urlpage.Replace("[省]", shengvalue);
                }
               else
               {
                   urlpage = urlpage.Replace("[省]","");
               }

                if (biztype != "")
                {
                    string bizvalue = HttpUtility.UrlEncode(biztype, Encoding.UTF8);
                    urlpage = urlpage.Replace("[经营模式]", bizvalue);
                }
               else
               {
                   urlpage = urlpage.Replace("[经营模式]","");
               }

                if (keywords != "")
                {
                    urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.UTF8));
                }
               else
               {
                   urlpage = urlpage.Replace("[关键字]", "");
               }

                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                // No & escape runs here, because the template's separators are already &amp; and
                // the encoded values hold no raw &.
                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 中国物流设备网_搜索任务";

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
