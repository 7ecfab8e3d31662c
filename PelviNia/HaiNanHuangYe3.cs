/*
 * Returns a task-setting XML string whose URL template takes no search inputs, so only the page
 * placeholder remains in it. The six inputs appear only in the encoded summary after the URL,
 * followed by a fixed label.
 */
using System;
using System.Web;

namespace PelviNia
{
    public class HaiNanHuangYe3:IGetUrl
    {
        #region IGetUrl 成员

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            String taskString;

            try
            {
                String postURL = "http://hy.shidui.com/hainan/hainan[分页变量].html";

                string postdata = "";
                // For example, "abc", "", "p", "", "", false gives "abc__p___False", with the bool
                // printed as False.
                postdata = postdata + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel;

                String taskUrlString = postURL + " " + HttpUtility.UrlEncode(postdata) + " 海南黄页3_搜索任务";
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
