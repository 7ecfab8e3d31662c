/*
 * Builds an Alibaba supplier-search task as XML from the search filters. Each filter is
 * URL-encoded as UTF-8 and put into its bracketed slot in the address template. A slot is cleared
 * instead when its filter is empty or a catch-all value, and the [分页变量] token stays in the
 * address. The finished address, the encoded filter tag and the task name are joined by spaces
 * into the urlvalue attribute of a tasksetting element with no post data.
 */
using System;
using System.Text;

namespace PelviNia
{
    public class Alibaba : IGetUrlForEnglist
    {
        #region IGetUrlForEnglist 成员

        public string GetUrl(string keywords, string categoryidvalue, string country, string biztype, bool memberlevel)
        {
            try
            {
                // The template has no '&', so unlike several other sites nothing here is escaped
                // for XML.
                string url = "http://www.alibaba.com/suppliers/[关键字]_[经营模式]/[国家]--[行业]------------------------/[分页变量].html";

                if (country != "" && country != "全部国家")
                {
                    string strcountry = System.Web.HttpUtility.UrlEncode(country, System.Text.Encoding.UTF8);
                    url = url.Replace("[国家]", strcountry);
                }
                else
                {
                    url = url.Replace("[国家]", "");
                }

                if (categoryidvalue != "in all categories" && categoryidvalue != "")
                {
                    string category = System.Web.HttpUtility.UrlEncode(categoryidvalue, System.Text.Encoding.UTF8);
                    url = url.Replace("[行业]", category);
                }
                else
                {
                    url = url.Replace("[行业]", "");
                }

                if (biztype != "")
                {
                    string prbusinesstype = System.Web.HttpUtility.UrlEncode(biztype, System.Text.Encoding.UTF8);
                    url = url.Replace("[经营模式]", prbusinesstype);
                }
                else
                {
                    // The leading underscore goes with the slot, so an empty business type with
                    // keyword pump gives "/suppliers/pump/" rather than "/suppliers/pump_/".
                    url = url.Replace("_[经营模式]", "");
                }

                if (keywords != "")
                {
                    url = url.Replace("[关键字]", System.Web.HttpUtility.UrlEncode(keywords, System.Text.Encoding.UTF8));
                }
                else
                {
                    url = url.Replace("[关键字]", "");
                }

                string postdata = "";

                // The tag joins the raw inputs with '_' and ends in True or False, e.g.
                // "pump__China__False" for an empty category and business type.
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + country + "_" + biztype + "_" + memberlevel.ToString();

                postdata = url + " " + System.Web.HttpUtility.UrlEncode(postdata) + " Alibaba_搜索任务";
                postdata = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + postdata + "\" /><postdatas></postdatas></tasksetting>";

                return postdata;
            }
            catch (Exception ex)
            {
                // Only the message of the failure is carried into the GetUrlException.
                throw new GetUrlException(ex.Message);
            }
        }

        #endregion
    }
}
