using System;
using System.Text;

namespace PelviNia
{
  /// <summary>
  /// Builds a task for an advertising directory whose city filter is filled from the province
  /// argument.
  /// </summary>
  public  class ZhongGuoGuangGaoMeiTiWang:IGetUrl 
  {
    #region IGetUrl 成员

    /// <summary>
    /// The keyword and the province are encoded with code page 936, the keyword even when empty.
    /// "全部省" leaves City empty.
    /// </summary>
    public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
    {
      try
      {
        //http://www.ad163.com/adcom/browse.php?City=%BB%C6%B5%C0%BA%D3&page=1&Userclass=&Service=0&Key=%BF%C6%BC%BC+
        string url = "http://www.ad163.com/adcom/browse.php?City=[省]&page=[分页变量]&Userclass=&Service=0&Key=[关键字]";
        // The keyword is encoded before '&' is escaped. Its percent-encoding contains no '&', so
        // the order keeps the escaping intact.
        url = url.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));
        try
        {
          // '&' is escaped before [省] is replaced; the encoded province brings no '&'.
          url = url.Replace("&", "&amp;").Replace("[省]", province == "全部省" ? "" : System.Web.HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936)));
        }
        catch (Exception ex)
        {
          throw new GetUrlException(ex.Message);
        }

        string postdata = "";

        postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

        postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 中国广告媒体网_搜索任务";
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
