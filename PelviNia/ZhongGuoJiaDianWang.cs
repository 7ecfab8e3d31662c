/*
 * Builds a task-setting XML string with an empty postdatas list. Province and keyword are
 * GBK-encoded into the address, and a URL-encoded, underscore-joined label of all six arguments
 * plus a site label follow after spaces. Exceptions become GetUrlException.
 */
using System;
using System.Runtime.InteropServices;
using System.Web;

namespace PelviNia
{
    /// <summary>
    /// 中国家电网的采集实例.
    /// </summary>
    public class ZhongGuoJiaDianWang : IGetUrl
    {


        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, Boolean memberlevel)
        {
            String StrUrl;
            String UrlValue;
            String strXMLValue;
            try
            {
                // The [分页变量] page token stays unreplaced in the returned address.
                StrUrl = @"http://www.cheaa.com/YellowPage/Class.asp?keyword=[关键字]&Province=[省]&Page=[分页变量]";
                // The '&' separators are escaped before the placeholders are filled; this order
                // works because URL-encoded values contain no '&' that would need escaping later.
                StrUrl = StrUrl.Replace("&", "&amp;");
                //替换省份. "全部省" leaves Province empty.
                StrUrl = StrUrl.Replace("[省]", province == "全部省" ? "" : HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936)));

                //替换关键字.	
                StrUrl = StrUrl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));



                //后加的关键词标识码
                String TaskName = "";

                TaskName = TaskName + keywords + @"_" + categoryidvalue + @"_" + province + @"_" + city
                        + @"_" + biztype + @"_" + memberlevel.ToString();


                //构建第一个Url.	
                UrlValue = StrUrl + " " + HttpUtility.UrlEncode(TaskName) + " 中国家电网_搜索任务";



                strXMLValue = @"<?xml version=""1.0"" encoding=""utf-8"" ?>" +
                    @"<tasksetting><url urlvalue=""" + UrlValue + @""" /><postdatas></postdatas></tasksetting>";

                return strXMLValue;

            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
    }
}
