/*
 * Builds a crawl task setting for a keyword supplier search. The template's & separators are
 * escaped, the GBK-encoded keyword is inserted, and the URL, a criteria description and a site
 * label are wrapped in tasksetting XML with no post data.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	public class ZhongGuoDianZiKouAn : IGetUrl
	{
		public ZhongGuoDianZiKouAn()
		{
	
		}


        public string GetUrl(string keywords,string categoryidvalue,string province,string city,string biztype,bool memberlevel)
        {
            try
            {
                // Apart from page and keywords3, every query parameter is sent empty. The page
                // placeholder is left in the returned URL.
                string urlpage = "http://suppliers.chinaport.gov.cn/search/indexsccompany.jsp?page=[分页变量]&keywords3=[关键字]&select3=&datetime=&a3=&a1=&a2=&cname=";

                urlpage = urlpage.Replace("&", "&amp;");
                urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));

                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 中国电子口岸_搜索任务";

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
