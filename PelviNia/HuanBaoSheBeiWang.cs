/*
 * Builds a search task for china.65e.com.cn as XML. The keyword, business type and province are
 * UTF-8 URL-encoded into query slots, each left blank when empty, and "全部省" also blanks the
 * province. The category and city reach only the encoded tag. The address, tag and task name are
 * joined by spaces into the urlvalue attribute, and the post data stay empty.
 */
using System;
using System.Text;

namespace PelviNia
{
    public class HuanBaoSheBeiWang : IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                // Separators are already written as &amp; so the address can go straight into the
                // XML attribute; the page token stays for later.
                string url = "http://china.65e.com.cn/Search/?t=d756d3d2b9dac72449a6a6926534558a&amp;q=[关键字]&amp;Kind=[经营模式]&amp;Province=[省]&amp;Page=[分页变量]";

                if (province != "" && province != "全部省")
                {
                    string provsn = System.Web.HttpUtility.UrlEncode(province, System.Text.Encoding.UTF8);
                    url = url.Replace("[省]", provsn);
                }
                else
                {
                    // A blank slot still leaves the parameter, e.g. "Province=&amp;Page=".
                    url = url.Replace("[省]", "");
                }

                if (biztype != "")
                {
                    string prbusinesstype = System.Web.HttpUtility.UrlEncode(biztype, System.Text.Encoding.UTF8);
                    url = url.Replace("[经营模式]", prbusinesstype);
                }
                else
                {
                    url = url.Replace("[经营模式]", "");
                }

                if (keywords != "")
                {
                    url = url.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, System.Text.Encoding.UTF8));
                }
                else
                {
                    url = url.Replace("[关键字]", "");
                }

                string postdata = "";

                // The tag ends in True or False from memberlevel.
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 环保设备网_搜索任务";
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
