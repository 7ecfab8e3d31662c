/*
 * Builds a crawl task setting for a company search. Query parameters for criteria that are not
 * given are removed whole rather than left blank. The code then escapes & and wraps the URL, a
 * criteria description and a site label in tasksetting XML with no post data. Values are
 * GBK-encoded.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	public class ZhongGuoJianCaiWang:IGetUrl
	{
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string urlpage = "http://search.bmlink.com/company/?keywords=[关键字]&province=[省]&cocy=[经营模式]&memberlevel=1&start=[分页变量]";

                if (province != "" && province != "全部省")
                {
                    string shengvalue = HttpUtility.UrlEncode(province, Encoding.GetEncoding(936));
                    urlpage = urlpage.Replace("[省]", shengvalue);
                }
               else
               {
                   // The pair is removed together with its leading &, so no empty province= is
                   // sent.
                   urlpage = urlpage.Replace("&province=[省]","");
               }

                if (biztype != "")
                {
                    string bizvalue = HttpUtility.UrlEncode(biztype, Encoding.GetEncoding(936));
                    urlpage = urlpage.Replace("[经营模式]", bizvalue);
                }
               else
               {
                   urlpage = urlpage.Replace("&cocy=[经营模式]","");
               }

                // memberlevel=1 stays only when memberlevel is true. With province "全部省", empty
                // biztype and memberlevel false, the query shrinks to keywords=...&start=[分页变量].
                if(!memberlevel)
                {
                    urlpage = urlpage.Replace("&memberlevel=1", "");
                }

                // An empty keyword leaves keywords= blank.
                if (keywords != "")
                {
                    urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                }
                else
                {
                    urlpage = urlpage.Replace("[关键字]", "");
                }

                // This runs last because the removals above match the raw &. Only the template's
                // own separators become &amp;, since the encoded values hold no &.
                urlpage = urlpage.Replace("&", "&amp;");

                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 中国建材网_搜索任务";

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
