/*
 * Builds a crawl task setting whose URL is a keyword listing page and whose postdatas carry form
 * fields. These are constant select1, gggid and keyword values, a topage field that counts pages,
 * and sf and cs fields added only when a province is chosen. Values are UTF-8 encoded. City,
 * category, biztype and memberlevel do not change the output.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class QianXi : IGetUrl
    {
        public QianXi()
        {
        }


        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string urlpage;

                // With no keyword, the path segment list/[关键字] is replaced by index, so the URL
                // ends in /qy/index.html instead of a keyword page.
                if (keywords != null && keywords != "")
                {
                    // Here the encoded keyword is used as the description, not the usual
                    // underscore-joined criteria.
                    urlpage = "http://b2b.qx100.com/qy/list/[关键字].html " + HttpUtility.UrlEncode(keywords) + " 千禧网_搜索任务";  

                    string keywordvalue;
                    keywordvalue = HttpUtility.UrlEncode(keywords, Encoding.UTF8);

                    urlpage = urlpage.Replace("[关键字]", keywordvalue); 

                }
                else
                { 
                    urlpage = "http://b2b.qx100.com/qy/list/[关键字].html " + HttpUtility.UrlEncode(keywords) +" 千禧网_搜索任务";
                    urlpage = urlpage.Replace("list/[关键字]", "index");
                }

                string posturl =  urlpage;

                // Every postdata here has isconst true, iscutpage false and setp 0, except topage:
                // it starts at 1 with isconst false, iscutpage true and setp 1. The postdatas
                // element is left open so province fields can be appended.
                string urlSetting = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting>" +
                    "<url urlvalue=\"" + posturl + "\" />" +
                    "<postdatas>" +
                                         "<postdata postname=\"select1\" poststartvalue=\"" + HttpUtility.UrlEncode("行业快速通道", Encoding.UTF8) + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />" +
                                         "<postdata postname=\"gggid\" poststartvalue=\"1081\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />" +
                                         "<postdata postname=\"keyword\" poststartvalue=\"" + HttpUtility.UrlEncode(keywords, Encoding.UTF8) + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />" +
                                        "<postdata postname=\"topage\" poststartvalue=\"1\" isconst=\"false\" iscutpage=\"true\" setp=\"1\" />";

                // This runs before the check below. A null province is not equal to "", so
                // UrlEncode runs and returns null, but the check then skips appending anything.
                string shengvalue = province == "" ? "" : HttpUtility.UrlEncode(province, Encoding.UTF8);
                if (province != null && province != "" && province != "全部省")
                {
                    // The same province value is posted for both sf and cs. These fields are
                    // omitted entirely when no province, or "全部省", is given.
                    urlSetting += "<postdata postname=\"sf\" poststartvalue=\"" + shengvalue + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />" +
                                        "<postdata postname=\"cs\" poststartvalue=\"" + shengvalue + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                }


                // Closes the postdatas and tasksetting elements opened above. The optional sf and
                // cs fields must be appended before this line.
                urlSetting += "</postdatas></tasksetting>";


                return urlSetting;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }

        }
    }
}
