/*
 * Builds a resume search task for s.job5156.com as XML, the only builder here that carries form
 * fields. The address holds the page token, and its tag is just the keyword, URL-encoded with the
 * default UTF-8. The tasksetting then lists sixteen postdata entries, each marked constant, not
 * paged and with step 0. Two of them, key and joblocation, come from the inputs; the category,
 * business type and member level are not used.
 */
using System;
using System.Text;

namespace PelviNia
{
    public class ZhiTongRenCaiWang : IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //http://s.job5156.com/Search.shtml?type=PersonSearch&page=6&statejobfunction=joblocation=%E7%9C%81-ALL-NULL-NULL-ALL&sortby=DEFAULT&key=%E7%AB%9E%E9%80%89%E8%A1%8C%E4%B8%9A%E7%BD%91&EnterprisedAddress=%E7%9C%81-ALL-NULL-NULL
                string url = "http://s.job5156.com/Search.shtml?type=PersonSearch&amp;page=[分页变量] " + System.Web.HttpUtility.UrlEncode(keywords) + " 智通人才网_搜索任务";
                // The key field gets the keyword in code page 936, while the address line above
                // uses the default UTF-8 form.
                string keywordssearch = System.Web.HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936));
                // For province 广东 and city 全部市 the field gets 广东; for city 深圳 it gets 深圳, sent
                // without URL encoding.
                string joblocation = province;
                // A non-empty city other than "全部市" replaces the province, so only one place is
                // posted.
                if (city != "" && city != "全部市")
                {
                    joblocation = city;
                }

                // A fixed district prompt, sent as cityKeyWord after code page 936 encoding.
                string citykeyword = "镇/区/街";
                citykeyword = System.Web.HttpUtility.UrlEncode(citykeyword, System.Text.Encoding.GetEncoding(936));
                // The fields appended below go inside postdatas, which is closed only after the
                // last one.
                string postdata ="<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + url + "\" /><postdatas>";
                postdata += "<postdata postname=\"degree\" poststartvalue=\"\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata +="<postdata postname=\"workyear\" poststartvalue=\"\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata +="<postdata postname=\"updatedate\" poststartvalue=\"\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata +="<postdata postname=\"sex\" poststartvalue=\"\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                // This fixed value and the others below are the same for every task, whatever the
                // inputs.
                postdata +="<postdata postname=\"listdetail\" poststartvalue=\"1\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata +="<postdata postname=\"indexField\" poststartvalue=\"all\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata +="<postdata postname=\"changeList\" poststartvalue=\"true\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata += "<postdata postname=\"key\" poststartvalue=\"" + keywordssearch + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata += "<postdata postname=\"joblocation\" poststartvalue=\""+joblocation+"\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata += "<postdata postname=\"cityKeyWord\" poststartvalue=\"" + citykeyword + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata +="<postdata postname=\"jobfunction\" poststartvalue=\"null\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata +="<postdata postname=\"subKey\" poststartvalue=\"\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                // The four i_ fields all send "on".
                postdata +="<postdata postname=\"i_updatedate\" poststartvalue=\"on\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata +="<postdata postname=\"i_workyear\" poststartvalue=\"on\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata +="<postdata postname=\"i_degree\" poststartvalue=\"on\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata +="<postdata postname=\"i_sex\" poststartvalue=\"on\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                postdata +="</postdatas></tasksetting>";

                return postdata;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as GetUrlException with its message only.
                throw new GetUrlException(ex.Message);
            }
        }

        #endregion
    }
}
