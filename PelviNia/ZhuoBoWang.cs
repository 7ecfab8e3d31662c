/*
 * Builds a task-setting XML string for a job search that is sent both as a query-string address
 * and as a set of postdatas. The keyword and a location value are GBK-encoded into the address's
 * placeholders, and then the whole address is XML-escaped. The post fields repeat the same keyword
 * and location alongside fixed search options. The location is derived from the province and city
 * arguments, and exceptions are rethrown as GetUrlException carrying the original message.
 */
using System;
using System.Security;
using System.Web;

namespace PelviNia
{
    /// <summary>
    /// 卓博网
    /// </summary>
    public class ZhuoBoWang : IGetUrl
    {


        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, Boolean memberlevel)
        {

            String StrUrl;    //要下载网页地址
            String strXMLValue;   //xml字符串
            String NewKeywords;
            // The text after the address's space is the UTF-8 URL-encoded keyword and the site
            // label, fixed before any placeholder is filled.
            try
            {

                //配置下载网页地址..
                StrUrl = "http://www.jobcn.com/search/position/result.jsp?jobFunction=0&calling=0&positionPostDate=366" +
                    @"&otherFlag=3&jobLocation=[省市]&source=default_page" +
                    @"&keyword=[关键字]&workLocation=&keywordType=2 " + HttpUtility.UrlEncode(keywords) + " 卓博网_搜索任务";
                //替换关键字.

                //先编码.
                NewKeywords = HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936));
                //替换省份.
                String tempProvince = province == "全部省" ? "" : province;
                // An empty province or "全部省" leaves the location empty. Otherwise it becomes
                // "province,city".
                if (tempProvince != "")
                {
                    // For province "P": city "C" gives "P,C", while an empty city or "全部市" gives
                    // "P,P"; the value is still unencoded at this point.
                    if (city != "" && city != "全部市")
                        tempProvince = tempProvince + "," + city;
                    else
                        tempProvince = tempProvince + ","+tempProvince;	//未选城市时以省份代替城市
                }

                // The location is GBK-encoded, so its comma is percent-encoded too; an empty
                // location encodes to an empty string and leaves jobLocation= blank.
                String StrNewProvince = HttpUtility.UrlEncode(tempProvince, System.Text.Encoding.GetEncoding(936));
                String StrNewKeywords = HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936));
                // Filling the placeholders first means the encoded values also pass through the
                // escape step, which leaves them unchanged because URL-encoded text has no
                // XML-special characters.
                StrUrl = StrUrl.Replace("[省市]", StrNewProvince).Replace("[关键字]", StrNewKeywords);



                // Turns the '&' separators into "&amp;" so the address can be placed in the
                // urlvalue attribute.
                StrUrl = SecurityElement.Escape(StrUrl);
                //构建xml.

                strXMLValue = @"<?xml version=""1.0"" encoding=""utf-8"" ?>" +
                    @"<tasksetting><url urlvalue=""" + StrUrl + @""" /><postdatas>";
                //构建xml结束.
                String strGetData=strXMLValue;
                // The post list starts from the same XML prefix; every field except pageno is
                // flagged constant with setp 0.
                strGetData = strGetData + @"<postdata postname=""id_list"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                // keyword and joblocation repeat the GBK-encoded values used in the address, so
                // the query-string and posted forms of the search carry the same terms.
                strGetData = strGetData + @"<postdata postname=""keyword"" poststartvalue=""" + HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)) + @""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""keyword2"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                // keywordType 2 matches keywordType=2 in the address, and calling, jobFunction,
                // otherFlag and positionPostDate below likewise repeat the address's query values.
                strGetData = strGetData + @"<postdata postname=""keywordType"" poststartvalue=""2"" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""calling"" poststartvalue=""0"" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""joblocation"" poststartvalue=""" + HttpUtility.UrlEncode(tempProvince, System.Text.Encoding.GetEncoding(936)) + @""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""jobFunction"" poststartvalue=""0"" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                // The degree, experience, salary, sex, age and sort fields are sent empty.
                strGetData = strGetData + @"<postdata postname=""degreeID1"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""degreeID2"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""workedYear1"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""workedYear2"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""salary"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""sex"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""age"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""sortby"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                // pageno is the paging field: start 1, setp 1, iscutpage true, isconst false.
                strGetData = strGetData + @"<postdata postname=""pageno"" poststartvalue=""1"" iscutpage=""true"" isconst=""false"" setp=""1"" />";
                strGetData = strGetData + @"<postdata postname=""otherFlag"" poststartvalue=""3"" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""positionPostDate"" poststartvalue=""366"" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                // workLocation is empty, matching the empty workLocation= in the address.
                strGetData = strGetData + @"<postdata postname=""workLocation"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                // totalRow, lucenePageNo and the long lucenePosIds list are fixed literals and do
                // not change with the keyword or location.
                strGetData = strGetData + @"<postdata postname=""totalRow"" poststartvalue=""1000"" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""lucenePageNo"" poststartvalue=""1"" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""lucenePosIds"" poststartvalue=""1627531%2C1996453%2C1918003%2C147978930%2C153683274%2C154448877%2C153582969%2C152424807%2C153960153%2C152830652%2C152830670%2C152769713%2C152769744%2C153908581%2C151402071%2C151402089%2C154501127%2C154507246%2C151402091%2C151402216%2C151402214%2C154495778%2C151402215%2C151402092%2C151402223%2C151402222%2C151402219%2C151402202%2C149847003%2C152741075%2C152387158%2C150903014%2C146138922%2C154411257%2C154482027%2C154481629%2C154214335%2C150724035%2C154430322%2C153011060%2C153145067%2C154200639%2C153599128%2C151664153%2C154296961%2C154209862%2C147034114%2C147034109%2C147034105%2C154528413%2C147646680%2C152895751%2C147646679%2C153875993%2C152051524%2C153752424%2C151455921%2C153818018%2C151455532%2C151455784%2C1809197%2C154406744%2C153744069%2C154420265%2C154329420%2C154152005%2C154152425%2C154434320%2C154359837%2C151423515%2C151423494%2C152332850%2C153695059%2C154134518%2C154449552%2C154430195%2C153940966%2C154192287%2C153212990%2C154474062%2C154447046%2C151815372%2C154370580%2C154332503%2C154450519%2C154221067%2C154221146%2C153610058%2C152025952%2C154329336%2C153813250%2C150436777%2C154329622%2C152966412%2C154073667%2C154332237%2C154114061%2C152182784%2C154058329%2C152131339"" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""showPosSummary"" poststartvalue=""false"" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""isStatistics"" poststartvalue=""false"" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""jobFunctionName"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""callingName"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""jobLocationId"" poststartvalue="""" iscutpage=""false"" isconst=""true"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""queryType"" poststartvalue=""cache"" iscutpage=""false"" isconst=""true"" setp=""0"" />";

                //加post数据到xml配置文件中.
                strGetData = strGetData + @"</postdatas></tasksetting>";

                // The returned string is the prefix plus all the post fields; strXMLValue by
                // itself is not returned.
                return strGetData;

            }
            catch (Exception ex)
            {
                // Any exception inside the try, including one from looking up the 936 encoding,
                // surfaces as GetUrlException with only the message kept.
                throw new GetUrlException(ex.Message);
            }

        }
    }
}
