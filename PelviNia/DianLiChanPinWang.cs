/*
 * Returns a task-setting XML string for a keyword search on one site. The keyword is encoded in
 * code page 936 and placed into a fixed URL, ampersands are escaped, and an encoded info string
 * and a label follow, separated by spaces. Failures surface as GetUrlException carrying only the
 * original message.
 */
using System;
using System.Text;

namespace PelviNia
{
    public class DianLiChanPinWang : IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string url = "http://www.powerproduct.com/search/s2.asp?page=[分页变量]&searchWord=[关键字]";

                url = url.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));

                try
                {
                    //将URL连接符更换
                    url = url.Replace("&", "&amp;");

                }
                catch (Exception ex)
                {
                    throw new GetUrlException(ex.Message);
                }
                //获取提示用的信息
                string infoStr = "";

                // For example, the arguments "pump", "12", "", "", "b" and true give
                // "pump_12___b_True", since a bool is appended as True or False.
                infoStr = infoStr + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;


                string searchUrl = url + " " + System.Web.HttpUtility.UrlEncode(infoStr) + " " + "电力产品网_搜索任务";

                string str = @"<?xml version=""1.0"" encoding=""utf-8"" ?><tasksetting><url urlvalue=""" + searchUrl + @""" /><postdatas></postdatas></tasksetting>";

                return str;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }

        }

        #endregion
    }
}
