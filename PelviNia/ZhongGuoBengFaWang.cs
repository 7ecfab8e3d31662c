using System;
using System.Text;

namespace PelviNia
{
  public  class ZhongGuoBengFaWang:IGetUrl 
  {
    #region IGetUrl 成员

    public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
    {
      try
      {
        //http://www.zgbfw.com/search/companysea.aspx?key=1&type=4
        string url = "http://www.zgbfw.com/search/companysea.aspx?key=[关键字]&type=5&page=[分页变量]";

        url = url.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));
        try
        {
          // This runs after the keyword is placed; UrlEncode turns any '&' in it into %26, so only
          // the separators become &amp;.
          url = url.Replace("&", "&amp;");
        }
        catch (Exception ex)
        {
          throw new GetUrlException(ex.Message);
        }

        string postdata = "";

        postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

        postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 中国泵阀网_搜索任务";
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
