/*
 * Turns a keyword search into a task-setting XML string. The keyword is GBK-encoded (code page
 * 936) into the search address, and the address's '&' separators become '&amp;' so it fits the
 * urlvalue attribute. A URL-encoded task label and a site label are then appended after spaces.
 * The postdatas list stays empty, and any exception is rethrown as GetUrlException carrying only
 * its message.
 */
using System;
using System.Runtime.InteropServices;
using System.Web;

namespace PelviNia
{
    public class Intop500 : IGetUrl
    {

        public string GetUrl(String keywords, String categoryidvalue,
            String province, String city, String biztype, Boolean memberlevel)
        {
            String StrUrl;

            String UrlValue;
            String strXMLValue;

            try
            {
                // The [分页变量] page token is not filled here and stays in the returned address.
                StrUrl = @"http://www.intop500.com/search.asp?search_type=%b9%ab%cb%be%d0%c5%cf%a2" +
                    @"&key=[关键字]&page=[分页变量]";

                //替换关键字.
                StrUrl = StrUrl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));

                try
                {
                    StrUrl = StrUrl.Replace("&", "&amp;");
                }
                catch (Exception ex)
                {
                    throw new GetUrlException(ex.Message);
                }

                //后加的关键词标识码
                String TaskName = "";

                // The label joins all six arguments with underscores; for example "k", "c", "p",
                // "x", "b", true gives "k_c_p_x_b_True".
                TaskName = TaskName + keywords + @"_" + categoryidvalue + @"_" + province + @"_" + city
                        + @"_" + biztype + @"_" + memberlevel.ToString();


                //构建第一个Url.
                UrlValue = StrUrl + " " + HttpUtility.UrlEncode(TaskName) + " 500强_搜索任务";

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
