/*
 * Builds search tasks for Hainan listing pages on hy.shidui.com as XML, in three classes. None of
 * them reads a filter into the address: the address is a fixed template whose only open part is
 * the [分页变量] token. The filters appear only in the encoded tag that follows it. The address, tag
 * and task name are joined by spaces into the urlvalue attribute, with empty post data.
 */
using System;

namespace PelviNia
{
  /// <summary>
  /// The three HaiNanHuangYe classes differ only in the zeros before the page number and in the
  /// task name.
  /// </summary>
  public  class HaiNanHuangYe0:IGetUrl 
  {
    #region IGetUrl 成员

    public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
    {
      try
      {
        // If the token is later replaced by 7, this address becomes hainan0007.html; the other two
        // classes would give hainan007 and hainan07.
        string url = "http://hy.shidui.com/hainan/hainan000[分页变量].html";

        string postdata = "";

        // The filters are kept only in this tag, never in the address.
        postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

        postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 海南黄页0_搜索任务";
        postdata = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + postdata + "\" /><postdatas></postdatas></tasksetting>";

        return postdata;
      }
      catch (Exception ex)
      {
        // Any failure is rethrown as GetUrlException with its message.
        throw new GetUrlException(ex.Message);
      }
    }

    #endregion
  }
  /// <summary>
  /// Same as HaiNanHuangYe0, with two zeros before the page token.
  /// </summary>
  public  class HaiNanHuangYe1:IGetUrl 
  {
    #region IGetUrl 成员

    public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
    {
      try
      {
        string url = "http://hy.shidui.com/hainan/hainan00[分页变量].html";

        string postdata = "";

        postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

        postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 海南黄页1_搜索任务";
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
  /// <summary>
  /// Same again, with one zero before the page token.
  /// </summary>
  public  class HaiNanHuangYe2:IGetUrl 
  {
    #region IGetUrl 成员

    public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
    {
      try
      {
        string url = "http://hy.shidui.com/hainan/hainan0[分页变量].html";

        string postdata = "";

        postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

        postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " 海南黄页2_搜索任务";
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
