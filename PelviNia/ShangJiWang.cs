/*
 * Produces a task-setting XML string for a remote-call search. The address is a fixed endpoint
 * followed by the URL-encoded keyword and a site label, and the postdatas list spells out the
 * call's form fields one at a time. The keyword is the only argument that reaches the output: it
 * appears URL-encoded in the address and XML-escaped in the c0-e1 field. Failures are rethrown as
 * GetUrlException with the original message.
 */
using System;
using System.Security;
using System.Web;

namespace PelviNia
{
    public class ShangJiWang : IGetUrl
    {

        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, Boolean memberlevel)
        {
            String StrUrl;    //要下载网页地址
            String strXMLValue;   //xml字符串
            String NewKeywords;

            try
            {
                //配置下载网页地址..
                StrUrl = "http://www.118114.net/dwr/call/plaincall/SearcherManager.searchEnterprise.dwr " + HttpUtility.UrlEncode(keywords) + " 商集网_搜索任务";


                //替换关键字.
                if (keywords != null && keywords != "")
                {
                    //先编码.
                    NewKeywords = HttpUtility.UrlEncode(keywords, System.Text.Encoding.UTF8);
                }

                //构建xml.

                strXMLValue = @"<?xml version=""1.0"" encoding=""utf-8"" ?>" +
                    @"<tasksetting><url urlvalue=""" + StrUrl + @""" /><postdatas>";
                // Each postdata gives a field name and a start value; every entry except c0-e4 is
                // flagged isconst true, iscutpage false and setp 0.
                strXMLValue = strXMLValue + @"<postdata postname=""callCount"" poststartvalue=""1"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""page"" poststartvalue=""/searcher/entSearcher.jsp"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // Both session identifiers are fixed literals and do not depend on any argument.
                strXMLValue = strXMLValue + @"<postdata postname=""httpSessionId"" poststartvalue=""LRVQyJ7gj90JrYBw9VTYbGhZfTFQYc3TFnRPvHQh6XjtLfSYy2hv!-986371662!322400102"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""scriptSessionId"" poststartvalue=""7989862D84EB9BF8CD00749DA10597FD310"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""c0-scriptName"" poststartvalue=""SearcherManager"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""c0-methodName"" poststartvalue=""searchEnterprise"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""c0-id"" poststartvalue=""0"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // The raw keyword goes in behind the 'string:' type tag, escaped with
                // SecurityElement.Escape so a quote or '&' cannot break the attribute; a keyword
                // a&b is written as string:a&amp;b.
                strXMLValue = strXMLValue + @"<postdata postname=""c0-e1"" poststartvalue=""string:" + SecurityElement.Escape(keywords) + @""" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""c0-e2"" poststartvalue=""string:"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""c0-e3"" poststartvalue=""string:"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // c0-e4 is the page field: it starts at 1, has setp 1, and is the only entry with
                // iscutpage true and isconst false.
                strXMLValue = strXMLValue + @"<postdata postname=""c0-e4"" poststartvalue=""1"" isconst=""false"" iscutpage=""true"" setp=""1"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""c0-e5"" poststartvalue=""null:null"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""c0-e6"" poststartvalue=""null:null"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""c0-e7"" poststartvalue=""number:0"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // c0-param0 builds the call's argument object by referencing c0-e1 through c0-e7,
                // so keyword, province, city, page, onlyMember, industry and memberId take the
                // values declared above; province and city are the empty strings from c0-e2 and
                // c0-e3.
                strXMLValue = strXMLValue + @"<postdata postname=""c0-param0"" poststartvalue=""Object_Object:{keyword:reference:c0-e1, province:reference:c0-e2, city:reference:c0-e3, page:reference:c0-e4, onlyMember:reference:c0-e5, industry:reference:c0-e6, memberId:reference:c0-e7}"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""batchId"" poststartvalue=""2"" isconst=""true"" iscutpage=""false"" setp=""0"" />";

                //加post数据到xml配置文件中.
                strXMLValue = strXMLValue + @"</postdatas></tasksetting>";

                return strXMLValue;

            }
            catch (Exception ex)
            {
                // Only the message is carried into GetUrlException; the original exception type
                // and stack trace are not kept.
                throw new GetUrlException(ex.Message);
            }
        }
        #endregion
    }
}
