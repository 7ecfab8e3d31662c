/*
 * Produces the task-setting XML for a supplier search on one site, where only the keyword is
 * filled into a long fixed query. Province, city and the other arguments appear only in the info
 * string. Unlike the other two builders, this one escapes ampersands after the URL, info string
 * and label are joined.
 */
using System;
using System.Text;

namespace PelviNia
{
    public class HuanQiuZiYuanNeiMaoWang : IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string str = "http://www.globalsources.com.cn/gsol/GeneralManager?search_what=2&action=GetPoint&action=DoFreeTextSearch&type=new&catalog_id=2000000003844&loc=t&article_search=off&point_search=on&product_search=off&point_id=3000000149681&query=[关键字]&page=search%2FSupplierSearchResults&suppNo=[分页变量]&supplier_search=on&AGG=N";

                str = str.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));


                //获取提示用的信息
                string infoStr = "";
                infoStr = infoStr + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                // The info string is UrlEncoded with the default UTF-8 encoding, whereas the
                // keyword uses code page 936. The three parts are split by single spaces.
                string searchUrl = str + " " + System.Web.HttpUtility.UrlEncode(infoStr) + " " + "环球资源内贸网_搜索任务";

                // Escaping has to happen after every piece is joined, so that each raw & in the
                // URL becomes &amp; exactly once inside the XML attribute.
                searchUrl = searchUrl.Replace("&", "&amp;");

                string returnStr = @"<?xml version=""1.0"" encoding=""utf-8"" ?><tasksetting><url urlvalue=""" + searchUrl + @""" /><postdatas></postdatas></tasksetting>";

                return returnStr;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }

        }

        #endregion
    }
}
