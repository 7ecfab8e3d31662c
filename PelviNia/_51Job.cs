/*
 * Builds a task-setting XML string for a job search expressed both as a query-string address and
 * as a list of postdatas. The keyword is written into the address as UTF-8 and into the post
 * fields as GBK, and the area comes from the city or, failing that, the province argument. The
 * address is XML-escaped only after its keyword and area placeholders are filled, while the [分页变量]
 * page token is left in place. Most post fields are fixed literals, many of them repeating the
 * address's query values. Exceptions are rethrown as GetUrlException.
 */
using System;
using System.Security;
using System.Web;

namespace PelviNia
{
    /// <summary>
    /// 51Jobs求职的采集实例.
    /// </summary>
    public class _51Job : IGetUrl
    {
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, Boolean memberlevel)
        {
            String StrUrl;
            String NewKeywords;
            String strXMLValue;
            try
            {
                // Bracketed tokens are placeholders filled in below. The address ends with a
                // space, the URL-encoded keyword, another space and the task label.
                StrUrl = @"http://search.51job.com/jobsearch/search_result.php?fromJs=1&jobarea=[市]&district=0000" +
                                                @"&funtype=0000&industrytype=00&issuedate=9"+
                                                @"&providesalary=99&keyword=[关键字]&keywordtype=2"+
                                                @"&curr_page=[分页变量]&lang=c&stype=2&postchannel=0000" +
                                                @"&workyear=99&cotype=99&degreefrom=99&jobterm=01" +
                                                @"&lonlat=0%2C0&radius=-1&ord_field=0&list_type=0&fromType=14 " + HttpUtility.UrlEncode(keywords) + " 51Job_搜索任务";

                //替换关键字.
                //先编码.
                NewKeywords = HttpUtility.UrlEncode(keywords, System.Text.Encoding.UTF8);
                // This replaces only the placeholder. The keyword copy after the space keeps its own
                // encoding.
                StrUrl = StrUrl.Replace("[关键字]", NewKeywords);
                // The address uses the UTF-8 form and its trailing copy uses the default
                // UrlEncode, while dis_keyword and keyword below use this GBK form, so one task
                // carries the keyword in two encodings.
                String GBKNewKeywords = HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936));


                //替换省份.
                String tempProvince = province;
                // A non-empty city takes precedence over the province. An empty city or "全部市"
                // keeps the province as the area value.
                if (city != "" && city != "全部市")
                {
                    // For province "P" and city "C" the area is "C"; with city "全部市" or "" it
                    // stays "P".
                    tempProvince = city;
                }
                // The area text goes into the address as given, without URL encoding; the escape
                // step below only makes it XML-safe.
                StrUrl = StrUrl.Replace("[市]", tempProvince);

                // Escaping runs after every replacement, so the '&' separators become "&amp;" and
                // the address can sit inside an XML attribute. Replacing placeholders after this
                // step would leave their text unescaped.
                StrUrl = SecurityElement.Escape(StrUrl);

                //构建xml.

                strXMLValue = @"<?xml version=""1.0"" encoding=""utf-8"" ?>" +
                    @"<tasksetting><url urlvalue=""" + StrUrl + @""" /><postdatas>";
                //构建xml结束.
                String strGetData = strXMLValue;
                // postchannel, stype, funtype, industrytype, issuedate, keywordtype, workyear,
                // providesalary, cotype, degreefrom and ord_field carry the same values as the
                // address's query; district, list_type and jobterm carry values that differ from
                // it.
                strGetData = strGetData + @"<postdata postname=""postchannel"" poststartvalue=""0000"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""stype"" poststartvalue=""2"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // jobarea carries the same area as [市] in the address, XML-escaped but not
                // URL-encoded.
                strGetData = strGetData + @"<postdata postname=""jobarea"" poststartvalue=""" + SecurityElement.Escape(tempProvince) + @""" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""district"" poststartvalue="""" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""funtype_big"" poststartvalue=""0000"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""funtype"" poststartvalue=""0000"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""industrytype"" poststartvalue=""00"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""issuedate"" poststartvalue=""9"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""keywordtype"" poststartvalue=""2"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // Both keyword fields use the GBK form, whose URL-encoded text has no characters
                // XML would need escaped.
                strGetData = strGetData + @"<postdata postname=""dis_keyword"" poststartvalue=""" + GBKNewKeywords + @""" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""keyword"" poststartvalue=""" + GBKNewKeywords + @""" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""workyear"" poststartvalue=""99"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""providesalary"" poststartvalue=""99"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""cotype"" poststartvalue=""99"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""degreefrom"" poststartvalue=""99"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""jobterm"" poststartvalue=""99"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""ord_field"" poststartvalue=""0"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""list_type"" poststartvalue=""1"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""last_list_type"" poststartvalue=""1"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // curr_page is the paging field: start 1, setp 1, iscutpage true, isconst false;
                // the address also keeps curr_page=[分页变量].
                strGetData = strGetData + @"<postdata postname=""curr_page"" poststartvalue=""1"" isconst=""false"" iscutpage=""true"" setp=""1"" />";
                // last_page is the only entry with isconst false and iscutpage false while having
                // setp 1.
                strGetData = strGetData + @"<postdata postname=""last_page"" poststartvalue=""0"" isconst=""false"" iscutpage=""false"" setp=""1"" />";
                strGetData = strGetData + @"<postdata postname=""nStart"" poststartvalue=""1"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""start_page"" poststartvalue=""1"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // total_page, jobid_list, jobid_count, schTime, statCount and statData are fixed
                // literals that do not vary with any argument.
                strGetData = strGetData + @"<postdata postname=""total_page"" poststartvalue=""322"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // The literal ends with a closing quote inside the verbatim string, so the next
                // piece starts directly with the isconst attribute.
                strGetData = strGetData + @"<postdata postname=""jobid_list"" poststartvalue=""38882256~38882168~38882252~38870902~38870950~38881896~38881924~38881956~38881834~38881621~38881482~38881399~38881218~38881229~38881170~38881125~38881064~38881009~38880485~38880481~38880470~38880461~38880451~38880450~38880435~38880430~38880414~38880361~38880336~38880289~38880287~38880241~38880227~38879826~38880003~38880001~38879952~38879906~38879894~38879788~38879780~38879778~38879779~38879776~38879737~38879731~38879490~38879474~38879552~38879475~38879281~38879280~38879279~38878225~38879054~38878427~38879013~38878989~38878984~38878981~38878658~38877993~38874808~38876131~38873224~38873223~38874181~38874168~38874121~38874103~38877817~38874224~38874214~38874199~38874190~38874184~38874171~38874144~38875581~38873611~38873629~38874109~38875092~38873911~38875124~38874614~38875610~38876841~38876815~38875508~38877046~38876360~38876330~38876309~38876286~38876189~38876090~38876042~38876039~38875763~38875441~38875359~38875075~38874807~38874295~38873786~38873487~38872949~38872586~38872554~38872542~38871085~38262020~31545725~38810693~38810690~7399797~38838796~37082548~36774720~38523721~38523682~38499432~38487132~38486739~38486738~38501256~34700372~34928727~34736099~34706932~34706915~34700578~34700543~34700431~34700280~34700199~34699727~38295938~37201269~37072301~36935786~36639325~35823365~35823182~34736670~34700082~34699788~34700609~38484577~37302412~35044409~34706859~34706837~34700486~34700343~34700006~34699855~38763531~38512119~38505680~38505238~37783490~36991526~38853764~37598549~38539329~38872386~38844181~38829993~38777359~38744634~38736416~38736314~38736235~38725408~34475278~38777053~38086824~37249172~38698160~37355635~36957593~36004284~35682977~36428872~37272260~35519951~38662471~38662041~38661497~38344808~38344788~38344742~37611588~38414393~38866748~38866725~38866714~37856918~""" + 
                    @" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""jobid_count"" poststartvalue=""9636"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""schTime"" poststartvalue=""47"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""statCount"" poststartvalue=""364"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                strGetData = strGetData + @"<postdata postname=""statData"" poststartvalue=""3673|411|306|1407|777|1235|762|1065|1318|577|521|410|705|3438|26|2641|717|15|196|78|398|3290|4611|309|16|2|4|30|175|2046|2905|1894|799|104|54|1629|8851|33|87|141|209|88|133|32|39|8|9|3|3|9465|171|1273|906|642|172|306|82|113|94|111|35|40|33|10|90|1|14|10|2|53|156|103|25|200|299|560|163|277|157|802|1040|216|394|88|122|133|180|88|8|115|74|72|61|43|23|88|8|13|50|25|6|34|8|4|12|2|1218|1722|177|196|53|67|254|83|143|0|19|99|83|264|13|1|26|27|49|35|27|132|187|83|0|54|10|0|21|60|797|1242|56|13|235|37|284|229|162|7|10|51|648|39|41|55|167|91|92|18|19|16|101|9|17|10|6|81"" isconst=""true"" iscutpage=""false"" setp=""0"" />";
                // fromType 14 matches fromType=14 at the end of the address.
                strGetData = strGetData + @"<postdata postname=""fromType"" poststartvalue=""14"" isconst=""true"" iscutpage=""false"" setp=""0"" />";


                //加post数据到xml配置文件中.
                strGetData = strGetData + @"</postdatas></tasksetting>";

                return strGetData;

            }
            catch (Exception ex)
            {
                // The original exception is discarded apart from its message.
                throw new GetUrlException(ex.Message);
            }
        }
    }
}
