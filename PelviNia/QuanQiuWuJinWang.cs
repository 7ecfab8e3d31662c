/*
 * Builds a task-setting XML string for a company search whose parameters sit in an
 * underscore-separated path rather than a query string. Keyword, business type, province and city
 * are UTF-8 percent-encoded into their slots, and a slot is emptied when its input is an empty
 * string. Category and memberlevel reach only the encoded summary. The page placeholder stays
 * unreplaced.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class QuanQiuWuJinWang:IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
             String taskString;

            try
            {
                //http://sou.wjw.cn/qiye/_%E9%92%9B%E6%9D%BF_%BB%A6%B1%B1_%B9%FE%C1%D6_%C9%CF%BA%A3_%B9%FE%C1%D6_price_20_2.xhtml

                String postURL = "http://sou.wjw.cn/qiye/_[关键字]___[经营模式]___[省]_[市]__20_[分页变量].xhtml";
                
                String postdata = "";

                // Emptying a slot keeps its underscores, so later fields stay at fixed positions.
                // With only the keyword "abc", the tail reads "_abc_________20_[分页变量].xhtml".
                if (province != "")
                {
                    string province_utf8 = HttpUtility.UrlEncode(province, Encoding.UTF8);
                    postURL = postURL.Replace("[省]", province_utf8);
                }
                else
                {
                    postURL = postURL.Replace("[省]", "");
                }

                if (city != "")
                {
                    string city_utf8 = HttpUtility.UrlEncode(city, Encoding.UTF8);
                    postURL = postURL.Replace("[市]", city_utf8);
                }
                else
                {
                    postURL = postURL.Replace("[市]", "");
                }

                if (biztype != "")
                {
                    string biztype_utf8 = HttpUtility.UrlEncode(biztype, Encoding.UTF8);
                    postURL = postURL.Replace("[经营模式]", biztype_utf8);
                }
                else
                {
                    postURL = postURL.Replace("[经营模式]", "");
                }

                if (!memberlevel)
                {
                    postURL = postURL.Replace("&membertype=1", "");
                }
                if (keywords != "")
                {
                    postURL = postURL.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.UTF8));
                }
                else
                {
                    postURL = postURL.Replace("[关键字]", "");
                }

                // Escapes any ampersand so that the URL can sit in the urlvalue attribute.
                postURL = postURL.Replace("&","&amp;");

                // The summary joins all six raw inputs with underscores, with the bool as True or
                // False, and is URL-encoded below so it contains no spaces.
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 全球五金网_搜索任务";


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
