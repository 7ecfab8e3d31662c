/*
 * Builds a search task for query.goodsres.com as XML. The province and keyword are URL-encoded
 * with code page 936 into the query. The category, city and business type only reach the encoded
 * tag. The address, tag and task name fill the urlvalue attribute, and the post data stay empty.
 */
using System;
using System.Text;

namespace PelviNia
{
    public class ShangPinZiYuanWang : IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                // Separators are pre-escaped as &amp;, and the Submit2 value is already encoded
                // and passes through unchanged.
                string url = "http://query.goodsres.com/servlet/SearchCompany?biglocation=[省]&amp;smalllocation=*&amp;vcmanagetype=aa&amp;keyword=[关键字]&amp;Submit2=%CF%C2%D2%BB%D2%B3&amp;page=[分页变量]";

                if (province != "" && province != "全部省")
                {
                    string prprovince = System.Web.HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936));
                    url = url.Replace("[省]", prprovince);
                }
                else
                {
                    // An empty province or "全部省" becomes "aa", the same value the template uses
                    // for vcmanagetype, rather than an empty parameter.
                    url = url.Replace("[省]", "aa");
                }

                if (keywords != "")
                {
                    url = url.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));
                }
                else
                {
                    url = url.Replace("[关键字]", "");
                }

                string postdata = "";

                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 商品资源网_搜索任务";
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
