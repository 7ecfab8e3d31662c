/*
 * Builds a crawl task setting for a keyword search whose type_id and provice parameters are always
 * empty. The GBK-encoded keyword fills title, & is escaped, and the URL, a criteria description
 * and a site label are wrapped in tasksetting XML with no post data.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	public class ZhongGuoShiYongYouWang : IGetUrl
	{
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string urlpage = "http://www.oil86.com/NCompany.asp?type_id=&provice=&Page=[分页变量]&title=[关键字]";

                urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                // The inner catch rewraps any failure as GetUrlException, and the outer catch then
                // wraps that message once more.
                try
                {
                    urlpage = urlpage.Replace("&", "&amp;");
                }
                catch (Exception ex)
                {
                    throw new GetUrlException(ex.Message);
                }

                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 中国食用油网_搜索任务";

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
