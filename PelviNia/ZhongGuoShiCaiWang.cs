/*
 * Builds a task-setting XML string for a seller search whose keyword and province fill
 * hyphen-separated slots in the path, both GB2312 percent-encoded. The province "全部省" empties its
 * slot, while the keyword is encoded unconditionally. The URL, the encoded summary of all six
 * inputs and a fixed label are joined by spaces, and the page placeholder stays unreplaced.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class ZhongGuoShiCaiWang:IGetUrl
    {

        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                //http://www.stone365.com/search/seller_search-company--%A5%FD%A1%A4%A5%F8%C2%AF%A1%A4%A5%F8%B4%A8%CB%AE%CE%A8-----%BA%D3%C4%CF-%B7%E5--5000-.aspx

                String postURL = "http://www.stone365.com/search/seller_search-company--[关键字]---[省]----[分页变量].aspx";
                postURL = postURL.Replace("&", "&amp;");

                // For example, "全部省" yields "", and with keyword "abc" the path reads
                // "seller_search-company--abc-------[分页变量].aspx".
                String province_gb = province == "全部省" ? "" : HttpUtility.UrlEncode(province, Encoding.GetEncoding("gb2312"));

                postURL = postURL.Replace("[省]",province_gb);

                postURL = postURL.Replace("[市]", HttpUtility.UrlEncode(city, Encoding.GetEncoding("gb2312")));

                postURL = postURL.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding("gb2312")));

                string postdata = "";
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;
                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 中国石材网_搜索任务";

                taskString = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + taskUrlString + "\" /><postdatas></postdatas></tasksetting>";

                return taskString;
            }
            catch (Exception e)
            {
                throw new GetUrlException(e.Message);
            }
        }

        #endregion
    }
}
