/*
 * Builds a crawl task setting for a company search. Keyword, province and city are filled with
 * GBK-encoded values, the other filters are left empty, and the URL, a criteria description and a
 * site label are wrapped in tasksetting XML with no post data.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	public class ZhongGuoShangPinJiaoYiShiChang : IGetUrl
	{
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string urlpage = "http://search.trade2cn.com/company/search.html?icurr=[分页变量]&q=[关键字]&province=[省]&city=[市]&bizType=&postTime=&memberType=&area=&cls=&classes=&ch=";

                urlpage = urlpage.Replace("&", "&amp;");

                // Encoding happens before the empty check, so a null province reaches UrlEncode,
                // which returns null, and Replace then drops the placeholder. "全部省" has no special
                // case here and is sent encoded.
                string shengvalue=HttpUtility.UrlEncode(province, Encoding.GetEncoding(936));
                if(province !="")
                {
                    urlpage = urlpage.Replace("[省]", shengvalue);
                }
               else
               {
                   urlpage = urlpage.Replace("[省]","");
               }

                // Cities follow the same rule, with no special case for "全部市".
                string shiname=HttpUtility.UrlEncode(city, Encoding.GetEncoding(936));
                if (city != "")
                {
                    urlpage = urlpage.Replace("[市]", shiname);
                }
                else
                {
                    urlpage = urlpage.Replace("[市]", "");
                }
                urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));

                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 中国商品交易市场_搜索任务";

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
