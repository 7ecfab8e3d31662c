/*
 * Builds a search task for company.b2b168.com as XML. Filter values are written into the path of
 * an address template, and the [分页变量] token is kept for the page. The result is packed with an
 * encoded filter tag and the task name into the urlvalue attribute, with no post data.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class BaFangZiYuanWang : IGetUrl
    {
        #region IGetUrl 成员
        /// <summary>
        /// The category is inserted exactly as given. The keyword and the province are encoded with
        /// code page 936.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //http://company.b2b168.com/com0p1q%CC%AB%CF%DF%B0%E5com.html
                //http://company.b2b168.com/com0p2t0s%B1%B1%BE%A9q%CC%AB%CF%DF%B0%E5cgi.html
            string url = "http://company.b2b168.com/com0p[分页变量]t[行业]s[省]cgi0q[关键字].html";
            url = url.Replace("&","&amp;");
             // Only the exact value "全部省" clears the province slot; an empty province also encodes
             // to nothing.
             string shengvalue = province == "全部省" ? "" : System.Web.HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936));
              url = url.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));
              url = url.Replace("[行业]", categoryidvalue);
              // With province 全部省, category 0 and an empty keyword, the address ends in
              // "t0scgi0q.html".
              url = url.Replace("[省]", shengvalue);

                string postdata = "";
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 八方资源网_搜索任务";

                postdata = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + postdata + "\" /><postdatas></postdatas></tasksetting>";

                return postdata;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as GetUrlException with its message only.
                throw new GetUrlException(ex.Message);
            }
        }

        #endregion
    }
}
