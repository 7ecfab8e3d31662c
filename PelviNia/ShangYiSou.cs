/*
 * Builds a task-setting XML string for a form-posted search. The address is a fixed search
 * endpoint plus the URL-encoded keyword and a site label, and the postdatas list carries the form
 * fields. The keyword, province and city arguments feed those fields, while the remaining values
 * are fixed literals. Any exception comes back as GetUrlException with the original message.
 */
using System;
using System.Security;
using System.Web;

namespace PelviNia
{
    public class ShangYiSou : IGetUrl
    {


        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, Boolean memberlevel)
        {
            String StrUrl;    //要下载网页地址
            String strXMLValue;   //xml字符串
            String NewKeywords;

            try
            {
                //配置下载网页地址..
                StrUrl = "http://yellowpage.114.vnet.cn/search.do " + HttpUtility.UrlEncode(keywords) + " 商易搜_搜索任务";


                //替换关键字.

                //先编码.
                NewKeywords = HttpUtility.UrlEncode(keywords, System.Text.Encoding.UTF8);

                //构建xml.

                strXMLValue = @"<?xml version=""1.0"" encoding=""utf-8"" ?>" +
                    @"<tasksetting><url urlvalue=""" + StrUrl + @""" /><postdatas>";
                // Every entry except pageIndex is flagged isconst true, iscutpage false and setp
                // 0.
                strXMLValue = strXMLValue + @"<postdata postname=""Operate"" poststartvalue=""wordSrch"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""pageSize"" poststartvalue=""10"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // pageIndex is the paging field: start value 1, setp 1, iscutpage true, isconst
                // false.
                strXMLValue = strXMLValue + @"<postdata postname=""pageIndex"" poststartvalue=""1"" isconst=""false"" iscutpage=""true"" setp=""1"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""friend_id"" poststartvalue=""310300000001"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""qryWord2"" poststartvalue="""" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // NewKeywords is UTF-8 URL-encoded, so it holds no quote, '&' or '<' and can go
                // into the attribute without XML escaping; oldWord and qryWord carry the same
                // value.
                strXMLValue = strXMLValue + @"<postdata postname=""oldWord"" poststartvalue=""" + NewKeywords + @""" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""keyCount"" poststartvalue=""0"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""wordCount"" poststartvalue=""5000"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""telCount"" poststartvalue=""5000"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // The count fields from keyCount through otherCount are fixed literals that do not
                // vary with the arguments.
                strXMLValue = strXMLValue + @"<postdata postname=""nameCount"" poststartvalue=""10077"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""introCount"" poststartvalue=""6488"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""rangeCount"" poststartvalue=""13469"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""productCount"" poststartvalue=""0"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""otherCount  "" poststartvalue=""0"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // Province and city are inserted as plain text but XML-escaped, unlike the
                // URL-encoded keyword fields.
                strXMLValue = strXMLValue + @"<postdata postname=""old_area"" poststartvalue=""" + SecurityElement.Escape(province) + @""" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""old_city"" poststartvalue=""10"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // The City field takes the province argument and Area takes the city argument,
                // while old_city stays the fixed value 10.
                strXMLValue = strXMLValue + @"<postdata postname=""City"" poststartvalue=""" + SecurityElement.Escape(province) + @""" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""Area"" poststartvalue=""" + SecurityElement.Escape(city) + @""" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strXMLValue = strXMLValue + @"<postdata postname=""qryWord"" poststartvalue=""" + NewKeywords + @""" isconst=""true"" iscutpage=""false"" setp=""0"" />";

                //加post数据到xml配置文件中.
                strXMLValue = strXMLValue + @"</postdatas></tasksetting>";

                return strXMLValue;

            }
            catch (Exception ex)
            {
                // The original exception type and stack trace are dropped; only the message
                // survives into GetUrlException.
                throw new GetUrlException(ex.Message);
            }
        }
    }
}
