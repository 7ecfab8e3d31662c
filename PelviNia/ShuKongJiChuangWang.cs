/*
 * Builds a crawl task setting for a keyword-only company search. The template's & separators are
 * escaped for XML, the GBK-encoded keyword is inserted, and the URL, a criteria description and a
 * site label are wrapped in tasksetting XML with no post data.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	public class ShuKongJiChuangWang : IGetUrl
	{
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string urlpage = "http://www.c-cnc.com/qy/search.asp?CurPage=[分页变量]&search=[关键字]";
                urlpage = urlpage.Replace("&", "&amp;");
                // Only the keyword reaches the URL. Province, city, category and biztype appear
                // only in the description, and CurPage keeps its page placeholder.
                urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));

                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 数控机床网_搜索任务";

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
