/*
 * Builds a search task for s.gkong.com as XML. After the template's '&' separators are escaped,
 * the province, city and keyword are encoded with code page 936 into area1, area2 and q, with no
 * check for empty or catch-all values. The address, the encoded filter tag and the task name fill
 * the urlvalue attribute, and the post data stay empty.
 */
using System;
using System.Text;

namespace PelviNia
{
    public class ZhongHuaGongKongWang : IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //http://www.gkong.com/SearchResults.aspx?type=all&tree=%bd%f0%ca%f4%d4%cb%ca%e4%bb%fa%d0%d0%d2%b5&q=1&area=%cb%f9%d3%d0%b5%d8%c7%f8&Comname=&pageNum=2
                string url = "http://s.gkong.com/sEnterprise.aspx?sf=title,content&q=[关键字]&area=%cb%f9%d3%d0%b5%d8%c7%f8&area1=[省]&area2=[市]&st=0&start=[分页变量]";

                // Escaping comes first; the encoded values added after it contain no raw '&', so
                // no separator is doubled or missed. The area value is already encoded and stays
                // as written.
                url = url.Replace("&", "&amp;");

                string strurl = System.Web.HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936));
                url = url.Replace("[省]", strurl);
                url = url.Replace("[市]", System.Web.HttpUtility.UrlEncode(city, System.Text.Encoding.GetEncoding(936)));

                url = url.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));

                string postdata = "";

                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                // The start parameter keeps the page token, left for later.
                postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 中华工控网_搜索任务";

                postdata = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + postdata + "\" /><postdatas></postdatas></tasksetting>";

                return postdata;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

        #endregion
    }
}
