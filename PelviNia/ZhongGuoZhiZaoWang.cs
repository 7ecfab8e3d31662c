/*
 * Builds a search task for cn.made-in-china.com as XML. The template's '&' separators are escaped
 * first. Then the province and keyword, both encoded with code page 936, fill their slots. The
 * other filters reach only the encoded tag, which sits with the task name in the urlvalue
 * attribute.
 */
using System;
using System.Text;

namespace PelviNia
{
    public class ZhongGuoZhiZaoWang : IGetUrl
    {
        #region IGetUrl 成员


        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string url = "http://cn.made-in-china.com/companysearch.do?action=hunt&style=b&word=[关键字]&mode=and&comProvince=[省]&memberLevel=blank&comServiceType=blank&order=0&page=[分页变量]";
                url = url.Replace("&", "&amp;");
                // Unlike several sites, no value is treated as all provinces: "全部省" is encoded and
                // sent like any other province, and an empty one leaves comProvince blank.
                string strurl = System.Web.HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936));
                url = url.Replace("[省]", strurl);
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

                postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 中国制造网_搜索任务";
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
