using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	/// <summary>
	/// Builds a collector task for the coating directory. Only the keyword and province feed the
	/// URL; the other criteria appear only in the task description.
	/// </summary>
	public class ZhongGuoTuLiaoZaiXian : IGetUrl
	{
        public string GetUrl(string keywords,string categoryidvalue,string province,string city,string biztype,bool memberlevel)
        {
            try
            {
                // [分页变量] is left in place so the collector can put the page number there.
                string urlpage = "http://www.coatingol.com/company/member_search.asp?keyword=[关键字]&comp_type=&calling=&province=[省]&m_type=&page=[分页变量]";
                // Escapes & first because the URL ends up inside an XML attribute. The encoded
                // values inserted afterwards never contain a bare &.
                urlpage = urlpage.Replace("&", "&amp;");
                // "全部省" chooses no province. A null province encodes to null, which removes the
                // placeholder.
                string shengvalue = province == "全部省" ? "" : HttpUtility.UrlEncode(province, Encoding.GetEncoding(936));
                urlpage = urlpage.Replace("[省]", shengvalue);
                // Code page 936 is the Simplified Chinese GBK encoding, used for the province too, and
                // it must match what the site expects. A null keyword encodes to null, which removes the placeholder.
                urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));

                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                // The attribute value is the URL, a space, the description and a space-separated
                // site label.
                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 中国涂料在线_搜索任务";

                string urlSetting = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + posturl + "\" /><postdatas></postdatas></tasksetting>";


                return urlSetting;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
	}
}
