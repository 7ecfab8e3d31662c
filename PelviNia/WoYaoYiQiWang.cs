/*
 * Builds a task-setting XML string with an empty postdatas list for a GET search. The keyword and
 * business type are GBK-encoded into the address, '&' separators are escaped for the urlvalue
 * attribute, and a URL-encoded task label and a site label follow after spaces. Exceptions are
 * rethrown as GetUrlException.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Web;

namespace PelviNia
{
    /// <summary>
    /// 我要仪器网的采集实例.
    /// </summary>
    public class WoYaoYiQiWang : IGetUrl
    {

        public string GetUrl(String keywords, String categoryidvalue, String province, String city,
            String biztype, Boolean memberlevel)
        {
            String StrUrl;
            String UrlValue;
            String strXMLValue;

            try
            {
                // The [分页变量] page token is never replaced here and remains in the returned
                // address.
                StrUrl = @"http://company.5117.com/search.php?1&keyword=[关键字]&companytype=[经营模式]&pno=[分页变量]";
                //替换关键字.
                StrUrl = StrUrl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));

                try
                {
                    // Escaping before the business-type replacement still works because the
                    // URL-encoded value contains no '&'.
                    StrUrl = StrUrl.Replace("&", "&amp;");
                }
                catch (Exception ex)
                {
                    throw new GetUrlException(ex.Message);
                }

                //替换经营模式.
                StrUrl = StrUrl.Replace("[经营模式]", HttpUtility.UrlEncode(biztype, System.Text.Encoding.GetEncoding(936)));

                //后加的关键词标识码
                String TaskName = "";

                // The label is the six arguments joined with underscores, with memberlevel written
                // as True or False.
                TaskName = TaskName + keywords + @"_" + categoryidvalue + @"_" + province + @"_" + city
                        + @"_" + biztype + @"_" + memberlevel.ToString();


                //构建第一个Url.
                UrlValue = StrUrl + " " + HttpUtility.UrlEncode(TaskName) + " 我要仪器网_搜索任务";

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
