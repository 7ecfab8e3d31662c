/*
 * Builds a task-setting XML string with an empty postdatas list for a path-style address. The
 * keyword, business-type and province segments are filled with GBK-encoded values, or with nothing
 * when the input is empty. A URL-encoded label of all six arguments and a site label follow after
 * spaces, and exceptions are rethrown as GetUrlException.
 */
using System;
using System.Runtime.InteropServices;
using System.Web;

namespace PelviNia
{
    /// <summary>
    /// 中国铝业网的采集实例.
    /// </summary>
    public class ZhongGuoLvYeWang : IGetUrl
    {
        public string GetUrl(String keywords, String categoryidvalue, String province, String city, String biztype, Boolean memberlevel)
        {
            String StrUrl;
            String UrlValue;
            String strXMLValue;

            try
            {

                //替换关键字.
                StrUrl = @"http://www.alu.cn/aluEnterprise/EnterpriseList_ks[关键字]_k[经营模式]_p[省]_[分页变量].html";

                //替换省份.
                String tempProvince;
                // For example, province "全部省" with empty biztype and empty keywords gives
                // EnterpriseList_ks_k_p_[分页变量].html, with the page token left in place.
                if ((province != "") && (province != "全部省"))
                {
                    tempProvince = HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936));
                    StrUrl = StrUrl.Replace("[省]", tempProvince);
                }
                else
                {
                    StrUrl = StrUrl.Replace("[省]", "");
                }

                //替换经营模式.
                if (biztype != "")
                {
                    // tempProvince is reused here to hold the encoded business type.
                    tempProvince = HttpUtility.UrlEncode(biztype, System.Text.Encoding.GetEncoding(936));
                    StrUrl = StrUrl.Replace("[经营模式]", tempProvince);
                }
                else
                {
                    StrUrl = StrUrl.Replace("[经营模式]", "");
                }

                //替换关键字.
                if (keywords != "")
                {
                    StrUrl = StrUrl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));
                }
                else
                {
                    StrUrl = StrUrl.Replace("[关键字]", "");
                }
                //后加的关键词标识码
                String TaskName = "";

                TaskName = TaskName + keywords + @"_" + categoryidvalue + @"_" + province + @"_" + city
                        + @"_" + biztype + @"_" + memberlevel.ToString();


                // The label has the same underscore-joined form as the other task builders,
                // followed by this site's label.
                UrlValue = StrUrl + " " + HttpUtility.UrlEncode(TaskName) + " 中国铝业网_搜索任务";
                strXMLValue = @"<?xml version=""1.0"" encoding=""utf-8"" ?>" +
                    @"<tasksetting><url urlvalue=""" + UrlValue + @""" /><postdatas></postdatas></tasksetting>";

                return strXMLValue;

            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }
}
