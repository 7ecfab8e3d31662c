/*
 * Builds a task-setting XML string for a supplier search whose query parameters are separated by
 * semicolons. The keyword and province are GB2312 percent-encoded, and the remaining parameters
 * are fixed. Both fields are filled unconditionally, so an empty input leaves an empty value. The
 * ampersand escape runs over the whole joined string, summary and label included, just before it
 * goes into the XML.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class ZhongGuoHuaGongWang:IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
             String taskString;

             try
             {
                 //http://china.chemnet.com/company/supplier.cgi?terms=%D3%B2%CB%DC&cate2=&cate1=%C9%CF%BA%A3%CA%D0&select=m&Submit=%CB%D1%CB%F7&c=15&query=&p=1

                 String postURL = "http://china.chemnet.com/company/supplier.cgi?terms=[关键字];cate2=;cate1=[省];select=m;Submit=%CB%D1%CB%F7;c=15;query=;p=[分页变量]";
                 String postdata = "";


                 postURL = postURL.Replace("[省]", HttpUtility.UrlEncode(province, Encoding.GetEncoding("GB2312")));
                 postURL = postURL.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding("GB2312")));
                 postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;


                 // Space-separated parts: the URL, the encoded summary of the six inputs and a
                 // fixed label.
                 String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 中国化工网_搜索任务";
                 taskUrlString = taskUrlString.Replace("&", "&amp;");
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
