using System;
using System.Web;

namespace PelviNia
{
    /// <summary>
    /// 中华英才网：http://www.chinahr.com/
    /// </summary>
    public class ZhongHuaYingCaiWang : IGetUrl
    {
        #region IGetUrl 成员

        /// <summary>
        /// Builds a task for the job search; two constant postdata fields go with every request.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                //http://searchjob.chinahr.com/GetSearchResult.awp?jtq=onlyrecord&urlKey=&myLocIDList=&myLocParentIDList=01010100&companyTypeIDList=&isInterView=1&positionName=%b9%dc%c0%ed%d4%b1&sj=&curPage=2&pageSize=20&recordCount=2000&orderField=&order=DESC

                string postURL = "http://searchjob.chinahr.com/GetSearchResult.awp?jtq=onlyrecord&urlKey=&myLocIDList=[省]&myLocParentIDList=[省]&companyTypeIDList=&isInterView=1&positionName=[关键字]&sj=1&curPage=[分页变量]&pageSize=20&recordCount=2000&orderField=&order=DESC";

                // The placeholders are replaced inside taskUrlString after the label is added; the
                // label is URL-encoded, so its brackets no longer read as a placeholder.
                String taskUrlString = postURL + " "+HttpUtility.UrlEncode(keywords)+" 中华英才网_搜索任务";

                String postdata ="";

                // The keyword as the site takes it: GBK percent-encoded, as in the sample above.
                postdata += HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936));

                taskUrlString = taskUrlString.Replace("[关键字]",postdata);

                // Only an empty string or "全部省" removes the location parameters; null goes to
                // the replace branch.
                if(province!="" && province!="全部省")
                {
                    taskUrlString = taskUrlString.Replace("[省]", province);
                }
                else
                {
                    // This pattern must match the template text exactly or the "[省]" placeholders
                    // stay in the URL.
                    taskUrlString = taskUrlString.Replace("myLocIDList=[省]&myLocParentIDList=[省]&","");
                }
                
                // Escapes the "&" in both the URL and the label so the attribute value stays valid
                // XML.
                taskUrlString = taskUrlString.Replace("&","&amp;");

                taskString = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>";
                taskString += "<tasksetting><url urlvalue=\"" + taskUrlString + "\" /><postdatas>";
                // Passed as the literal text shown, not evaluated.
                taskString += "<postdata postname=\"jtUrl\" poststartvalue=\"document.location.href\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                taskString += "<postdata postname=\"hidRnd\" poststartvalue=\"tmpJtRefRnd\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                taskString += "</postdatas></tasksetting>";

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
