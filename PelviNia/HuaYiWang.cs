/*
 * Builds a task-setting XML string for a company search whose query carries the keyword, category,
 * province and city, each GB2312 percent-encoded, plus a fixed pre-encoded SubBtn value. After
 * ampersands are escaped for the XML attribute, the encoded input summary and a fixed label are
 * appended, separated by spaces. The page placeholder stays unreplaced.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class HuaYiWang : IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                //http://company.ef360.com/CompanyList.asp?page=2&Keyword=%B7%FE%D7%B0&ProductCategory=%A1%AA%C4%D0%D7%B0&Province=%C9%CF%BA%A3%CA%D0&City=%C9%CF%BA%A3%CA%D0&SubBtn=%CB%D1%CB%F7

                String postURL = "http://company.ef360.com/CompanyList.asp?page=[分页变量]&Keyword=[关键字]&ProductCategory=[所属行业]&Province=[省]&City=[市]&SubBtn=%CB%D1%CB%F7";

                // Each field goes in unconditionally, so an empty input leaves an empty parameter
                // such as Province= in the query.
                postURL = postURL.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding("gb2312")));
                postURL = postURL.Replace("[省]", HttpUtility.UrlEncode(province, Encoding.GetEncoding("gb2312")));
                postURL = postURL.Replace("[市]", HttpUtility.UrlEncode(city, Encoding.GetEncoding("gb2312")));
                postURL = postURL.Replace("[所属行业]", HttpUtility.UrlEncode(categoryidvalue, Encoding.GetEncoding("gb2312")));
                // The placeholders are filled before this step, and their encoded values contain
                // no ampersand, so only the template's own separators get escaped.
                try
                {
                    postURL = postURL.Replace("&", "&amp;");
                }
                catch (Exception e)
                {
                    throw new GetUrlException(e.Message);
                }
                string postdata = "";
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 华衣网_搜索任务";

                taskString = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + taskUrlString + "\" /><postdatas></postdatas></tasksetting>";

                return taskString;
            }
            catch (Exception e)
            {
                throw new GetUrlException(e.Message);
            }
        }

        #endregion
    }
}
