/*
 * Holds two task builders. The first returns a task-setting XML string with a fixed URL, whose
 * search fields travel as postdata entries: the keyword GB2312 percent-encoded, province and city
 * as given, and start as the only entry with iscutpage set to true. The second fills a
 * query-string template with province, city and a UTF-8 keyword, escapes ampersands over the whole
 * joined string, and returns empty postdatas. Both wrap any exception in GetUrlException carrying
 * only its message.
 */
using System;
using System.Text;
using System.Web;
using System.Net.Cache;

namespace PelviNia
{
    /// <summary>
    /// 中国照明网：http://www.lightingchina.com/member/search.asp
    /// </summary>
    public class ZhongGuoZhaoMingWang : IGetUrl
    {
        /// <summary>
        /// Unlike the template-based builders, the middle part of the url value here is only the
        /// URL-encoded keyword, not the six-field summary.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                String postURL = "http://www.lightingchina.com/member/search.asp";//必须指定

                // The keyword is joined URL-encoded, so a space in it cannot split the url value.
                string taskUrlString = postURL + " " + HttpUtility.UrlEncode(keywords) + " 中国照明网_搜索任务";

                //关键字使用gb2312
                string keywords_gb = HttpUtility.UrlEncode(keywords, Encoding.GetEncoding("gb2312"));

                string taskxml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + taskUrlString + "\" /><postdatas>";
                // Every entry up to Area carries isconst true, iscutpage false and setp 0, with
                // either a fixed value or an input value.
                taskxml += "<postdata postname=\"callid\" poststartvalue=\"1\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                taskxml += "<postdata postname=\"base\" poststartvalue=\"0\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                taskxml += "<postdata postname=\"type\" poststartvalue=\"0\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                taskxml += "<postdata postname=\"type2\" poststartvalue=\"0\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                taskxml += "<postdata postname=\"comp_kind\" poststartvalue=\"0\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                taskxml += "<postdata postname=\"s_aim\" poststartvalue=\"product\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                // Only the keyword is encoded; province and city go into the XML as passed in, and
                // "全部省" or "全部市" as empty.
                taskxml += "<postdata postname=\"keyword\" poststartvalue=\"" + keywords_gb + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                taskxml += "<postdata postname=\"s_area\" poststartvalue=\"" + (province == "全部省" ? "" : province) + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                taskxml += "<postdata postname=\"Area\" poststartvalue=\"" + (city == "全部市" ? "" : city) + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                // The sole entry with isconst false and iscutpage true; it begins at 1 and has
                // setp 20, where every other entry has 0.
                taskxml += "<postdata postname=\"start\" poststartvalue=\"1\" isconst=\"false\" iscutpage=\"true\" setp=\"20\" />";
                taskxml += "</postdatas></tasksetting>";

                return taskxml;
            }
            catch (Exception e)
            {
                throw new GetUrlException(e.Message);
            }
        }
    }
    /// <summary>
    /// 易币多网：http://search.ebdoor.com/SearchCompany.aspx?Keyword=masterbatch%E8%89%B2%E6%AF%8D%E6%8E%BA%E6%B8%97%E5%89%82%E5%8E%82%E5%AE%B6&CompanyType=&CompanyNature=&provinceId=Sichuan&cityId=&memberType=-1
    /// </summary>
    public class YiBiDuoWang : IGetUrl
    {
        #region IGetUrl 成员

        /// <summary>
        /// Province and city replace their placeholders as given, without encoding, while the
        /// keyword is UTF-8 percent-encoded. Category, business type and memberlevel reach only the
        /// summary.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                String postURL = "http://search.ebdoor.com/SearchCompany.aspx?Keyword=[关键字]&provinceId=[省]&cityId=[市]&memberType=-1&ipage=[分页变量]";

                String postdata = "";
                
                postURL = postURL.Replace("[省]",province);			
                postURL = postURL.Replace("[市]",city);
                postURL = postURL.Replace("[经营模式]",biztype);
                postURL=postURL.Replace("[关键字]",HttpUtility.UrlEncode(keywords ,Encoding.UTF8));
			
                // For example, all empty with true gives "_____True".
                postdata =postdata+ keywords	+"_"+ categoryidvalue +"_"+ province +"_"+ city +"_"+ biztype +"_"+ memberlevel ;

                String taskUrlString = postURL + " "+ HttpUtility.UrlEncode(postdata) +" 一比多网_搜索任务";
			
                // Escaping after the label is joined covers the query's separators; the encoded
                // summary and the label hold no ampersand.
                taskUrlString = taskUrlString.Replace("&","&amp;");
                // Postdatas is opened here and closed below with nothing between, giving an empty
                // element.
                taskString = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" +taskUrlString+ "\" /><postdatas>";

                taskString += "</postdatas></tasksetting>";

                return taskString;
            }
            catch (Exception e)
            {
                throw new GetUrlException(e.Message+"");
            }
        }

        #endregion
    }
}
