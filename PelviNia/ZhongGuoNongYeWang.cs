/*
 * Builds a crawl task setting for a company list search with fixed city, workingType and
 * vipRoleLevelID parameters. Category, province and keyword come from the criteria, and the URL, a
 * criteria description and a site label are wrapped in tasksetting XML with no post data. Category
 * and province are GBK-encoded, but the keyword is UTF-8 encoded.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	/// <summary>
	/// 中国农业网
	/// </summary>
	public class ZhongGuoNongYeWang:IGetUrl
	{
		public ZhongGuoNongYeWang()
		{
		}
		
		/// <summary>
		/// 中国农业网
		/// </summary>
		/// <param name="keywords"></param>
		/// <param name="categoryidvalue"></param>
		/// <param name="province"></param>
		/// <param name="city"></param>
		/// <param name="biztype"></param>
		/// <param name="memberlevel"></param>
		/// <returns></returns>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string urlpage = "http://www.agronet.com.cn/company/List?page=[分页变量]&objCateID=[企业分类]&city=0&areaID=[省]&workingType=0&vipRoleLevelID=-1&q=[关键字]";

                urlpage = urlpage.Replace("&", "&amp;");

                // An empty province or "全部省" leaves areaID= blank rather than 0.
                if (province != "" && province !="全部省")
                {
                    string shengvalue = HttpUtility.UrlEncode(province, Encoding.GetEncoding(936));
                    urlpage = urlpage.Replace("[省]", shengvalue);
                }
               else
               {
                   urlpage = urlpage.Replace("[省]","");
               }

                // "所有分类" or an empty category sends objCateID=0, unlike province, which goes
                // blank. Any other category name is GBK-encoded into the [企业分类] placeholder.
                if (categoryidvalue !="所有分类" && categoryidvalue != "")
                {
                    string bizvalue = HttpUtility.UrlEncode(categoryidvalue, Encoding.GetEncoding(936));
                    urlpage = urlpage.Replace("[企业分类]", bizvalue);
                }
               else
               {
                   urlpage = urlpage.Replace("[企业分类]","0");
               }

                if (keywords != "" )
                {
                    // This uses UTF-8 while the other values use code page 936, so a two-character
                    // Chinese keyword becomes six escaped bytes instead of four.
                    urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.UTF8));
                }
               else
               {
                   urlpage = urlpage.Replace("[关键字]","");
               }

                string ztdescription = "";  // 任务描写
                ztdescription += keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();

                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " 中国农业网_搜索任务";

                string urlSetting = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + posturl + "\" /><postdatas></postdatas></tasksetting>";


                return urlSetting;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
	}
}
