/*
 * Builds a search task for oa.yxx.com.cn as XML. The province, city, business type and keyword are
 * each encoded with code page 936 into their query slots, with no check for empty or catch-all
 * values, so "全部省" is sent as a province. The address, encoded tag and task name are joined first
 * and escaped afterwards, then wrapped in the urlvalue attribute with empty post data.
 */
using System;
using System.Text;

namespace PelviNia
{
  public  class ZhongGuoZhuSuWang:IGetUrl 
  {

    #region IGetUrl 成员

    public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
    {
      try
      {
        //http://oa.yxx.com.cn/search/searchcor.asp?sortid=&typeid=&typeid_2=&keywords=&qylb=%C9%CC%BC%D2&country1=%D6%D0%B9%FA&province=&city=&datetime=&show=&page=1
        string url = "http://oa.yxx.com.cn/search/searchcor.asp?sortid=&typeid=&typeid_2=&keywords=[关键字]&qylb=[经营模式]&country1=%d6%d0%b9%fa&province=[省]&city=[市]&datetime=&show=&page=[分页变量]";

        // The country1 value is pre-encoded in the template and left unchanged.
        url = url.Replace("[省]", System.Web.HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936)));
        url = url.Replace("[市]", System.Web.HttpUtility.UrlEncode(city, System.Text.Encoding.GetEncoding(936)));
        url = url.Replace("[经营模式]", System.Web.HttpUtility.UrlEncode(biztype, System.Text.Encoding.GetEncoding(936)));
        url = url.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));

        string postdata = "";

        // The tag is URL-encoded, so the later escape only touches the address separators.
        postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

        postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 中国注塑网_搜索任务";

        // '&' is escaped once, after the whole line is built. The template therefore keeps raw
        // '&', unlike most sites. Escaping again earlier would give "&amp;amp;".
        postdata = postdata.Replace("&", "&amp;");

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
