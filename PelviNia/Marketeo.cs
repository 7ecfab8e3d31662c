/*
 * Builds a crawl task setting for an English-language offer search by keyword and country. The URL
 * template is filled, a criteria description and a site label are appended after spaces, and the
 * result is wrapped in tasksetting XML with no post data. Unlike the other builders here, it
 * implements IGetUrlForEnglist, takes a country instead of a province and city, and encodes values
 * as UTF-8.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    public class Marketeo : IGetUrlForEnglist
    {
        public Marketeo()
        {
        }


        public string GetUrl(string keywords, string categoryidvalue, string country, string biztype, bool memberlevel)
        {
            try
            {
                // The template is pre-escaped with &amp;. Running the usual & escape on it would
                // double-escape it.
                string urlpage = "http://marketeo.com/en/offerList/?search=[关键字]&amp;id_type=2&amp;id_country=[国家]&amp;page=[分页变量]";

                //memberlevel						不管

                if (country != "" && country != "全部国家")
                {
                    // With UTF-8, each Chinese character in a country name becomes three
                    // percent-escaped bytes.
                    string countryvalue = HttpUtility.UrlEncode(country, Encoding.UTF8);
                    urlpage = urlpage.Replace("[国家]", countryvalue);
                }
                else
                {
                    // Drops the whole id_country pair for "all countries". This leaves an empty
                    // segment between the two &amp; separators.
                    urlpage = urlpage.Replace("id_country=[国家]", "");
                }


                // A null keyword passes this check and reaches UrlEncode, which returns null.
                // Replace then removes the placeholder, just as the empty branch does.
                if (keywords != "")
                {
                    urlpage = urlpage.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.UTF8));
                }
                else
                {
                    urlpage = urlpage.Replace("[关键字]", "");
                }
               

                string ztdescription = "";  // 任务描写
                // Country takes the place of province and city, so the description has five
                // fields: "shoes", empty category, "全部国家", empty biztype and false give
                // "shoes__全部国家__False".
                ztdescription += keywords + "_" + categoryidvalue + "_" + country + "_" + biztype + "_" + memberlevel.ToString();

                string posturl = urlpage + " " + HttpUtility.UrlEncode(ztdescription) + " marketeo_搜索任务";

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
