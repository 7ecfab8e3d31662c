using System;

namespace PelviNia
{
    /// <summary>
    /// Builds a task where the category value becomes the whole query string after '?'.
    /// </summary>
    public  class WangYiJianZhu:IGetUrl 
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
             // The category is expected to be a ready-made query string, e.g. "a=1&b=2".
             string url="http://www.co188.com/e_ei_5_[分页变量].htm?[所属行业]";
             url = url.Replace("&", "&amp;");
             // '&' and '=' are turned into XML character references, so "a=1&b=2" is stored as
             // "a&#061;1&amp;b=2" inside the attribute.
             url = url.Replace("[所属行业]", categoryidvalue.Replace("&", "&amp;").Replace("=", "&#061;"));
              
                string postdata = "";

                // The tag takes the category as given; URL-encoding keeps its '&' and '='.
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                postdata =  url + " " + System.Web.HttpUtility.UrlEncode(postdata) +" 网易建筑_搜索任务";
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
