/*
 * Builds a search task for trade.aweb.com.cn as XML. Only the keyword is placed in the address,
 * UTF-8 URL-encoded. The other query values are fixed in the template, and the page token stays
 * open. The filters otherwise reach only the encoded tag, and the address, tag and task name fill
 * the urlvalue attribute with empty post data.
 */
using System;
using System.Text;

namespace PelviNia
{
    public class NongBoWang : IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                // The template already writes separators as &amp; for the XML attribute, and sort,
                // area and time stay empty.
                string url = "http://trade.aweb.com.cn/shop/shopSortList.do?sort=&amp;area=&amp;time=&amp;keyword=[关键字]&amp;page_row=11510&amp;page_now=[分页变量]&amp;page_sum=115100";
                string prprovince = System.Web.HttpUtility.UrlEncode(province, System.Text.Encoding.UTF8);
                url = url.Replace("[省]", prprovince);
                url = url.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, System.Text.Encoding.UTF8));
                url = url.Replace("[经营模式]", System.Web.HttpUtility.UrlEncode(biztype, System.Text.Encoding.UTF8));
                url = url.Replace("[行业]", System.Web.HttpUtility.UrlEncode(categoryidvalue, System.Text.Encoding.UTF8));
                string postdata = "";
                

                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 农博网_搜索任务";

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
