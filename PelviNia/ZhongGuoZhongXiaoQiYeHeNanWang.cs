/*
 * Builds a task-setting XML string for a form-posted list. The keyword is UTF-8 URL-encoded into
 * the TTxtFind parameter. Four postdatas supply a page selector, a paging counter, a name filter
 * and a fixed count. Exceptions are rethrown as GetUrlException.
 */
using System;
using System.Security;
using System.Web;

namespace PelviNia
{
    /// <summary>
    /// 中国中小企业河南网的采集实例.
    /// </summary>
    public class ZhongGuoZhongXiaoQiYeHeNanWang : IGetUrl
    {


        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, Boolean memberlevel)
        {
            String StrUrl;
            String strXMLValue;

            try
            {
                // "&amp;" is written pre-escaped here, because this address is not passed through
                // an escape step later. The keyword after the space is URL-encoded.
                StrUrl = @"http://www.smehen.gov.cn/Enterprise/qykList.aspx?" +
                    @"TTxtFind=[关键字]&amp;Path=/EnterPrise/qyk2.aspx?id= " + HttpUtility.UrlEncode(keywords) + " 中国中小企业河南网_搜索任务";

                //替换关键字.
                //先编码.
                String NewKeywords = HttpUtility.UrlEncode(keywords, System.Text.Encoding.UTF8);
                // The keyword copy after the space was encoded separately and is not touched by
                // this replacement.
                StrUrl = StrUrl.Replace("[关键字]", NewKeywords);
                //构建xml.

                strXMLValue = @"<?xml version=""1.0"" encoding=""utf-8"" ?>" +
                    @"<tasksetting><url urlvalue=""" + StrUrl + @""" /><postdatas>";
                //构建xml结束.
                strXMLValue += @"<postdata postname=""DDLPage"" poststartvalue=""0"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // HPage is the paging field, starting at 1 with setp 1 and iscutpage true.
                strXMLValue += @"<postdata postname=""HPage"" poststartvalue=""1"" isconst=""false"" iscutpage=""true"" setp=""1"" />";
                // The keyword is placed in a like pattern: null becomes empty, single quotes are
                // doubled, and XML escaping follows, so O'Neil is written as O&apos;&apos;Neil and
                // reads back as O''Neil.
                strXMLValue += @"<postdata postname=""HCalling"" poststartvalue="" Where  vc_Name like '%" + SecurityElement.Escape((keywords ?? "").Replace("'", "''")) + @"%'"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue += @"<postdata postname=""HICount"" poststartvalue=""410"" isconst=""true"" iscutpage=""false"" setp=""0"" />";

                //加post数据到xml配置文件中.
                strXMLValue = strXMLValue + @"</postdatas></tasksetting>";

                return strXMLValue;

            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }
}
