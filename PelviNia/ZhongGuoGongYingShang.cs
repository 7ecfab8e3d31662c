/*
 * Builds a crawl task setting for a supplier listing whose keyword and province share one path
 * segment joined by a hyphen. The URL, a criteria description and a site label are then wrapped in
 * tasksetting XML with no post data.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	public class ZhongGuoGongYingShang:IGetUrl
	{
		public ZhongGuoGongYingShang()
		{
	
		}


        public string GetUrl(string keywords,string categoryidvalue,string province,string city,string biztype,bool memberlevel)
        {
            try
            {
                string urlpage = "http://product.cn.china.cn/suppliers/[关键字]-[省]/[分页变量]/";  //即调用行业门户

                urlpage = urlpage.Replace("&", "&amp;");

                urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                // The province goes in as given, without URL encoding. Keyword "pump" with
                // province "abc" gives /suppliers/pump-abc/[分页变量]/.
                urlpage = urlpage.Replace("[省]", province);



                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 中国供应商_搜索任务";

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
