/*
 * Builds a crawl task setting for one directory search: placeholders in a URL template are filled,
 * a criteria description and a site label are appended after spaces, and the result is wrapped in
 * a tasksetting XML string with an empty postdatas element.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	public class DongGuan114HuangYe : IGetUrl
	{
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string urlpage = "http://www.0769114.com/search.asp?keyword=[关键字]&industry=[行业]&area=0&page=[分页变量]";

                urlpage = urlpage.Replace("&", "&amp;");
                urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                urlpage = urlpage.Replace("[行业]", categoryidvalue);

                string ztdescription = "";  // 任务描写
                // For keywords "pump", category "12", empty province, city and biztype, and
                // memberlevel false, this yields "pump_12____False".
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 东莞114黄页_搜索任务";

                string urlSetting = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + posturl + "\" /><postdatas></postdatas></tasksetting>";


                return urlSetting;
            }
            catch (Exception ex)
            {
                // Any exception inside is rethrown as a GetUrlException built from its message
                // alone; the original exception object is not passed to it.
                throw new GetUrlException(ex.Message);
            }

        }
	}
}
