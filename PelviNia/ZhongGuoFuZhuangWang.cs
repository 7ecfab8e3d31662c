/*
 * Builds a search task for search.efu.com.cn as XML. Only the keyword enters the address, encoded
 * with code page 936, and the page token stays open. All filters also go into the encoded tag,
 * which follows the address together with the task name inside the urlvalue attribute.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
  public class ZhongGuoFuZhuangWang:IGetUrl 
  {
    #region IGetUrl 成员

    public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
    {
      try
      {
        //http://search.efu.com.cn/search.aspx?area=%B9%FA%C4%DA&keyword=%B1%E4%C6%B5%C6%F7&province=&comtype=all&detail=all&sortType=default&isEqual=0
        string url = "http://search.efu.com.cn/search.aspx?page=[分页变量]&amp;v=1&amp;keyword=[关键字]";

        if (keywords != "")
        {
          // An empty keyword takes the else branch, so the query ends in "keyword=".
          url = url.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));
        }
        else
        {
          url = url.Replace("[关键字]", "");
        }

        string postdata = "";

        postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

        postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 中国服装网_搜索任务";
        // The separators in the address are already written as &amp;, so the text can sit inside
        // the XML attribute.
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
