/*
 * Builds a task-setting XML string for one site search. It fills the province, city and keyword
 * slots of a fixed URL with values encoded in code page 936 (GBK), then appends an encoded info
 * string and a label, separated by spaces. The result is wrapped in a url element, and any failure
 * is rethrown as GetUrlException carrying only the original message.
 */
using System;
using System.Text;

namespace PelviNia
{
    public class ChengYeWang:IGetUrl
    {
        public ChengYeWang(){ }

        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string str = "http://www.oranpage.com/company/list.asp?province=[省]&city=[市]&county=-1&cnArea=&Keyword=[关键字]&TimeScope=0&Submit2=%C9%B8%D1%A1&page=[分页变量]";

                // Escaping happens before substitution, which works because UrlEncode turns any
                // ampersand into %26, so each separator becomes &amp; exactly once. The page
                // placeholder is left unreplaced.
                str = str.Replace("&", "&amp;");

                string provincevalue = System.Web.HttpUtility.UrlEncode(province, Encoding.GetEncoding(936));

                str = str.Replace("[省]", provincevalue);

                str = str.Replace("[市]", System.Web.HttpUtility.UrlEncode(city, Encoding.GetEncoding(936)));
                str = str.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));

                //获取提示用的信息
                string infoStr = "";

                // Arguments are joined with underscores, and a null argument adds an empty
                // segment.
                infoStr = infoStr + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                string searchUrl = str + " " + System.Web.HttpUtility.UrlEncode(infoStr) + " " + "橙页网_搜索任务";

                searchUrl = @"<?xml version=""1.0"" encoding=""utf-8"" ?><tasksetting><url urlvalue=""" + searchUrl + @""" /><postdatas></postdatas></tasksetting>";


                return searchUrl;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }

        }

        #endregion
    }
}
