using System;
using System.Text;
using System.Web;

namespace PelviNia
{
	public class MaiMaiWang : IGetUrl
	{
		public MaiMaiWang()
		{
	
		}

		
		public string GetUrl(string keywords,string categoryidvalue,string province,string city,string biztype,bool memberlevel)
		{  
			try
			{
				string urlpage;

                if (keywords != null && keywords != "")
				{
                    string keywordvalue = HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936));
                    // The encoded keyword and the site label are appended after a space, so the
                    // description is part of the string being replaced below.
                    urlpage = "http://search.www.com.cn/searchCompany.aspx?keyword=[关键字]&Industry=[行业]&Region=[省市]&bizType=4&pageSize=40&InfoCate=0&postTime=0&pageNumber=[分页变量] " + HttpUtility.UrlEncode(keywords) + " 买麦网_搜索任务";

                    urlpage = urlpage.Replace("[关键字]", keywordvalue);

				}
				else
  				{
  					urlpage = "http://search.www.com.cn/searchCompany.aspx?keyword=[关键字]&Industry=[行业]&Region=[省市]&bizType=4&pageSize=40&InfoCate=0&postTime=0&pageNumber=[分页变量] " +  HttpUtility.UrlEncode(keywords) + " 买麦网_搜索任务";
  		            // An empty keyword simply clears the placeholder so the search is
  		            // unrestricted.
  		            urlpage = urlpage.Replace("[关键字]", "");
  				}
  					
  				urlpage = urlpage.Replace("[行业]", HttpUtility.UrlEncode(categoryidvalue, Encoding.GetEncoding(936)));   // 为空 "" ,则所有
                // A city, when given, takes priority over the province for the single Region
                // parameter. "全部省" and "全部市" choose no place.
                if (city == "" || city == "全部市")
                    urlpage = urlpage.Replace("[省市]", province == "全部省" ? "" : HttpUtility.UrlEncode(province, Encoding.GetEncoding(936)));	// 省份
                else
                    urlpage = urlpage.Replace("[省市]", HttpUtility.UrlEncode(city, Encoding.GetEncoding(936)));	// 城市

				// Escaping happens last. The inserted values are URL-encoded and bring no &.
				urlpage =  urlpage.Replace("&", "&amp;");

              string  urlSetting = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlpage + "\" /><postdatas></postdatas></tasksetting>";
 

				return urlSetting;
			}
			catch(Exception ex)
			{
				throw new GetUrlException(ex.Message);
			}

		}

	}
}
