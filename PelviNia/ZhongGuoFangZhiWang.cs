/*
 * Builds a task-setting XML string for a company search whose keyword, category and province sit
 * between double hyphens in the path. Each is GB2312 percent-encoded, or emptied when it is an
 * empty string or the value "所有分类" or "全部省". City, business type and memberlevel reach only the
 * encoded summary. Ampersands are escaped after filling, and the page placeholder stays
 * unreplaced.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class ZhongGuoFangZhiWang:IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                //http://www.texnet.com.cn/company/search--[关键字]--[企业分类]--[省]--[分页变量].html
                //http://www.texnet.com.cn/company/search--化学合成纤维--短纤维-涤纶类原料-化纤类--辽宁省--1.html


                String postURL = "http://www.texnet.com.cn/company/search--[关键字]--[企业分类]--[省]--[分页变量].html";
                String postdata = "";

                if (province != "" && province != "全部省")
                {
                    string province_gb = HttpUtility.UrlEncode(province, Encoding.GetEncoding("gb2312"));
                    postURL = postURL.Replace("[省]", province_gb);
                }
                else
                {
                    postURL = postURL.Replace("[省]","");
                }

                // A category that itself contains hyphens is encoded as given, and UrlEncode
                // leaves those hyphens as they are.
                if (categoryidvalue != "所有分类" && categoryidvalue != "")
                {
                    string category_gb = HttpUtility.UrlEncode(categoryidvalue, Encoding.GetEncoding("gb2312"));
                    postURL = postURL.Replace("[企业分类]", category_gb);
                }
                else
                {
                    postURL = postURL.Replace("[企业分类]", "");
                }

                // Emptied slots keep their hyphens: keyword "abc" with "所有分类" and "全部省" gives
                // "search--abc------[分页变量].html".
                if (keywords != "")
                {
                    postURL = postURL.Replace("[关键字]",HttpUtility.UrlEncode(keywords,Encoding.GetEncoding("gb2312")));
                }
                else
                {
                    postURL = postURL.Replace("[关键字]", "");
                }

                postURL = postURL.Replace("&","&amp;");

                // Summary of all six raw inputs, joined by underscores and then URL-encoded so it
                // has no spaces.
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 中国纺织网_搜索任务";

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
