/*
 * Builds a task-setting XML string for a supplier search. Ampersands in the template are escaped
 * first, and then the keyword, business type, category and province are filled. The three filter
 * fields use UTF-8 while the keyword uses GB2312. The values "全部省" and "所有分类" clear their fields
 * just as an empty string does. City is not sent. The URL, the encoded input summary and a fixed
 * label are joined by spaces into the url element.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class WangShangGuangJiaoHui:IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                //http://ebusiness.cantonfair.org.cn/cn/suppliers/search_result.aspx?keyword=%A5%FD&BusinessType=%C9%FA%B2%FA%C9%CC&ProductType=%C1%AA%BF%B3&Province=%B1%B1%BE%A9&city=-1&pagesize=50&x=40&y=13&page=[分页变量]
                //http://ebusiness.cantonfair.org.cn/cn/suppliers/search_result.aspx?page=1&city=-1&keyword=&province=广东&BusinessType=生产商&ProductType=灯具&pagesize=50&x=40&y=13
                String postURL = "http://ebusiness.cantonfair.org.cn/cn/suppliers/search_result.aspx?keyword=[关键字]&BusinessType=[经营模式]&ProductType=[企业分类]&province=[省]&pagesize=50&x=40&y=13&page=[分页变量]";
              
                // Escaping before filling still covers every ampersand, because UrlEncode turns
                // any ampersand in an input into %26, so none of the later values adds a raw one.
                postURL = postURL.Replace("&","&amp;");

                //省
                if (province != "" && province != "全部省")
                {
                    string province_gb = HttpUtility.UrlEncode(province, Encoding.UTF8);
                    postURL = postURL.Replace("[省]", province_gb);
                }
                else
                {
                    // This branch is reached for an empty string or "全部省". The parameter name
                    // stays in the query and only its value is empty.
                    postURL = postURL.Replace("[省]", "");
                }

                //企业分类
                if (categoryidvalue != "所有分类" && categoryidvalue!="")
                {
                    // Encoded as UTF-8, like province and business type, and unlike the keyword
                    // below.
                    string province_gb = HttpUtility.UrlEncode(categoryidvalue, Encoding.UTF8);

                    postURL = postURL.Replace("[企业分类]", province_gb);
                }
                else
                {
                    postURL = postURL.Replace("[企业分类]", "");
                }

                // Only an empty string clears BusinessType; null goes to the encode branch.
                if (biztype != "")
                {
                    string province_gb = HttpUtility.UrlEncode(biztype, Encoding.UTF8);

                    postURL = postURL.Replace("[经营模式]", province_gb);
                }
                else
                {
                    postURL = postURL.Replace("[经营模式]", "");
                }

                if (keywords != "")
                {
                    // Keyword "abc" gives keyword=abc. A Chinese character becomes two escaped
                    // bytes here, where UTF-8 would give three.
                    postURL = postURL.Replace(@"[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding("gb2312")));
                }
                else
                {
                    postURL = postURL.Replace("[关键字]", "");
                }

                string postdata = "";
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;
                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 网上广交会_搜索任务";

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
