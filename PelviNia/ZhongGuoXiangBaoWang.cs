/*
 * Builds a search task for china.bagsnet.com as XML. The keyword, encoded with code page 936, is
 * the only input that lands in the address; the province and city appear only in the encoded tag.
 * The address, tag and task name are joined by spaces into the urlvalue attribute, and the post
 * data stay empty.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class ZhongGuoXiangBaoWang : IGetUrl
    {
        #region IGetUrl 成员
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //http://www.b2b168.com/list176_11074_17_0_0_2_1.html
                //http://company.bagsnet.com/area_8_1.html
                //城市
                //http://china.bagsnet.com/company/?t=1&v=list&area=4_0
                string url = "http://china.bagsnet.com/company/index.php?action=search&key=[关键字]&page=[分页变量]";

                // Separators are escaped before any value is inserted; encoded values contain no
                // raw '&', so each &amp; comes from the template only.
                url = url.Replace("&", "&amp;");

                string strurl = System.Web.HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936));
                url = url.Replace("[省]", strurl);
                url = url.Replace("[市]", System.Web.HttpUtility.UrlEncode(city, System.Text.Encoding.GetEncoding(936)));
                url = url.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));

                string postdata = "";

                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                // The tag keeps all six inputs and ends in True or False.
                postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 中国箱包网_搜索任务";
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
