/*
 * Builds, for each of several search sites, an XML task-setting string that holds one search
 * address. Each class implements IGetUrl by filling bracketed placeholders in a fixed address
 * template from the search arguments. It URL-encodes them as UTF-8 or as code page 936 (GBK),
 * depending on the class. The [分页变量] placeholder is never filled, so it stays in every returned
 * address. The address is followed by a space, the URL-encoded task name built from all six
 * arguments, a space and a fixed per-class label. That whole string goes into the urlvalue
 * attribute of a tasksetting document with an empty postdatas element. Every method rethrows any
 * exception as GetUrlException, passing only the original message.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{
    /// <summary>
    /// Contract for the site classes below: the result is a complete XML document, not a bare
    /// address.
    /// </summary>
    public interface IGetUrl
    {
        /// <summary>
        /// Every implementation puts all six arguments into the task name, even the ones its
        /// address ignores.
        /// </summary>
        string GetUrl(string keywords, string categoryidvalue,string province,string city, string biztype, bool memberlevel);
    }


    /// <summary>
    /// Same shape as IGetUrl, except that one country argument takes the place of province and
    /// city.
    /// </summary>
    public interface IGetUrlForEnglist
    {
        string GetUrl(string keywords, string categoryidvalue, string country, string biztype, bool memberlevel);
    }


    /// <summary>
    /// Fills keyword, province and city slots in a dash-separated path; the keyword is UTF-8
    /// encoded.
    /// </summary>
    public class YiXiWang : IGetUrl
    {
        public YiXiWang() { }

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string templateurl = @"http://search.72ec.com/company/s-[关键字]---[省]-[市]-------score-0-[分页变量]-10-grid.html";

                // An empty keyword only clears the text between the dashes, so the positional dash
                // layout the path depends on stays intact.
                if (keywords != "")
                {
                    templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.UTF8));
                }
                else
                {
                    templateurl = templateurl.Replace("[关键字]", "");
                }

                try
                {
                    // The url ends up inside an XML attribute, so a bare & has to become &amp;.
                    // This runs before the province and city are put in, and those go in
                    // unencoded.
                    templateurl = templateurl.Replace("&", "&amp;");
                }
                catch (Exception ex)
                {
                    throw new GetUrlException(ex.Message);
                }

                // The sentinel 全部省 counts as no province, the same as an empty string; 全部市 below
                // works the same way for city.
                if (province != "" && province != "全部省")
                {
                    templateurl = templateurl.Replace("[省]", province);
                }
                else
                {
                    templateurl = templateurl.Replace("[省]", "");
                }

                if (city != "" && city != "全部市")
                {
                    templateurl = templateurl.Replace("[市]", city);
                }
                else
                {
                    templateurl = templateurl.Replace("[市]", "");
                }

                string TaskName = "";
                // Worked example: keywords "pump", category "", province "全部省", city "", biztype
                // "" and memberlevel false give "pump__全部省___False". Sentinels are kept as they
                // are, and bool.ToString writes True or False.
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                // The three parts are separated by single spaces. UrlEncode turns spaces inside
                // the task name into '+', so the name itself adds no separator.
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 亿禧网_搜索任务";

                // Built by string concatenation. The encoded task name cannot contain a double
                // quote or a bare &, because UrlEncode escapes both, so it cannot break out of the
                // attribute.
                string setting = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                "<tasksetting>" +
                                    "<url urlvalue=\"" + url + "\" />" +
                                    "<postdatas></postdatas>" +
                                "</tasksetting>";

                return setting;
            }
            catch (Exception ex)
            {
                // This outer catch also catches the GetUrlException thrown by the inner catch and
                // wraps it again; only the message text survives each wrap.
                throw new GetUrlException(ex.Message);
            }
        }
    }


    /// <summary>
    /// Uses keyword, business type and province slots, all UTF-8 encoded; the template has no city
    /// slot, so city reaches only the task name.
    /// </summary>
    public class ZhongGuoChuanBoSheBeiWang : IGetUrl
    {
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                // The separators in this template are already written as &amp;. That is why this
                // method has no &-escaping step.
                string templateurl = @"http://china.shipe.cn/Search/?t=d756d3d2b9dac72449a6a6926534558a&amp;q=[关键字]&amp;Kind=[经营模式]&amp;Province=[省]&amp;Page=[分页变量]";

                string temp;

                // Each value is encoded before it is inserted, and the encoding escapes square
                // brackets. An inserted value therefore cannot look like a placeholder that a
                // later Replace would touch, so the order of these blocks does not matter.
                if (province != "" && province != "全部省")
                {
                    temp = HttpUtility.UrlEncode(province, System.Text.Encoding.UTF8);
                    templateurl = templateurl.Replace("[省]", temp);
                }
                else
                {
                    templateurl = templateurl.Replace("[省]", "");
                }

                if (biztype != "")
                {
                    temp = HttpUtility.UrlEncode(biztype, Encoding.UTF8);
                    templateurl = templateurl.Replace("[经营模式]", temp);
                }
                else
                {
                    templateurl = templateurl.Replace("[经营模式]", "");
                }

                if (keywords != "")
                {
                    templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.UTF8));
                }
                else
                {
                    templateurl = templateurl.Replace("[关键字]", "");
                }

                string TaskName = "";
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 中国船舶设备网_搜索任务";
                url = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>"+
                                "<tasksetting>"+
                                    "<url urlvalue=\""+url+"\" />"+
                                    "<postdatas></postdatas>"+
                                "</tasksetting>";
                return url;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
    }


    /// <summary>
    /// Sends only the keyword; province, city, category and business type appear only in the task
    /// name.
    /// </summary>
    public class YiHuBaiYing : IGetUrl
    {
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string templateurl = @"http://www.youboy.com/s/s.jsp?kw=[关键字]&s=5&p=[分页变量]";


                // Has no empty check: an empty keyword leaves "kw=" with nothing after it. With
                // code page 936, each Chinese character becomes two escaped bytes instead of
                // UTF-8's three.
                templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));
                try
                {
                    // Runs after the keyword goes in. The encoded keyword holds no &, so only the
                    // template's two separators become &amp;.
                    templateurl = templateurl.Replace("&", "&amp;");
                }
                catch (Exception ex)
                {
                    throw new GetUrlException(ex.Message);
                }

                string TaskName = "";
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 一呼百应_搜索任务";
                url = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                "<tasksetting>" +
                                    "<url urlvalue=\"" + url + "\" />" +
                                    "<postdatas></postdatas>" +
                                "</tasksetting>";
                return url;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
    }


    /// <summary>
    /// Puts the keyword into a path segment rather than a query parameter.
    /// </summary>
    public class DianZiChanPinShiJie : IGetUrl
    {
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string templateurl = @"http://ec.eepw.com.cn/mf/companys/keyword/[关键字]/id//page/[分页变量]";

                templateurl = templateurl.Replace("&", "&amp;");


                // Has no empty check: an empty keyword leaves two adjacent slashes where the
                // segment was.
                templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.UTF8));

                string TaskName = "";
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 电子产品世界_搜索任务";
                url = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                "<tasksetting>" +
                                    "<url urlvalue=\"" + url + "\" />" +
                                    "<postdatas></postdatas>" +
                                "</tasksetting>";
                return url;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
    }


    /// <summary>
    /// Sends only the keyword, encoded as code page 936.
    /// </summary>
    public class ZhongMeiWang : IGetUrl
    {
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype,bool memberlevel)
        {
            try
            {
                string templateurl = @"http://www.3jjj.com/searchc.asp?page=[分页变量]&key=[关键字]&slid=4";

                // Escaping before the keyword goes in gives the same result as escaping after,
                // because the encoded keyword contains no &.
                templateurl = templateurl.Replace("&", "&amp;");
                

                templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));

                string TaskName = "";
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 中煤网_搜索任务";
                url = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                "<tasksetting>" +
                                    "<url urlvalue=\"" + url + "\" />" +
                                    "<postdatas></postdatas>" +
                                "</tasksetting>";
                return url;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
    }


    /// <summary>
    /// Sends province, category, business type and keyword in four query parameters, all encoded as
    /// code page 936; city has no slot. The c parameter is a fixed, already percent-encoded value.
    /// </summary>
    public class YiYaoWang : IGetUrl
    {
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype,bool memberlevel)
        {
            try
            {
                string templateurl = @"http://www.pharmnet.com.cn/cgi/company.cgi?c=%b9%ab%cb%be&cate1=[省]&cate2=[所属行业]&cate4=[经营模式]&terms=[关键字]&p=[分页变量]";


                string temp;

                if (province != "" && province != "全部省")
                {
                    temp = HttpUtility.UrlEncode(province, Encoding.GetEncoding(936));
                    templateurl = templateurl.Replace("[省]", temp);
                }
                else
                {
                    templateurl = templateurl.Replace("[省]", "");
                }

                // Both an empty category and the sentinel 所有分类 clear the category slot.
                if (categoryidvalue != "所有分类" && categoryidvalue != "")
                {
                    temp = HttpUtility.UrlEncode(categoryidvalue, Encoding.GetEncoding(936));
                    templateurl = templateurl.Replace("[所属行业]", temp);
                }
                else
                {
                    templateurl = templateurl.Replace("[所属行业]", "");
                }

                if (biztype != "")
                {
                    temp = HttpUtility.UrlEncode(biztype, Encoding.GetEncoding(936));
                    templateurl = templateurl.Replace("[经营模式]", temp);
                }
                else
                {
                    templateurl = templateurl.Replace("[经营模式]", "");
                }

                if (keywords != "")
                {
                    templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                }
                else
                {
                    templateurl = templateurl.Replace("[关键字]", "");
                }

                // Runs after all four values are inserted. Encoded values contain no &, so only
                // the template's separators change, and the existing % escapes are left alone.
                templateurl = templateurl.Replace("&", "&amp;");


                string TaskName = "";
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 医药网_搜索任务";
                url = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                "<tasksetting>" +
                                    "<url urlvalue=\"" + url + "\" />" +
                                    "<postdatas></postdatas>" +
                                "</tasksetting>";
                return url;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
    }


    /// <summary>
    /// Sends province, keyword and business type; province and keyword are UTF-8 encoded.
    /// </summary>
    public class YiWuZhongGuoXiaoShangPinCheng : IGetUrl
    {
        public YiWuZhongGuoXiaoShangPinCheng() { }

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                // The separators are already &amp;, and market and city are fixed at 0.
                string templateurl = @"http://www.onccc.com/searchCompany.htm?cpage=[分页变量]&amp;keywords=[关键字]&amp;province=[省]&amp;market=0&amp;city=0&amp;usertype=[经营模式]";

                string temp;

                if (province != "" && province != "全部省")
                {
                    temp = HttpUtility.UrlEncode(province, Encoding.UTF8);
                    templateurl = templateurl.Replace("[省]", temp);
                }
                else
                {
                    templateurl = templateurl.Replace("[省]", "");
                }

                if (keywords != "")
                {
                    templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.UTF8));
                }
                else
                {
                    templateurl = templateurl.Replace("[关键字]", "");
                }


                // biztype goes in as given, with no encoding and no empty check, so an empty
                // biztype yields "usertype=" with nothing after it.
                templateurl = templateurl.Replace("[经营模式]", biztype);

                string TaskName = "";
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 义乌中国小商品城_搜索任务";

                url = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                "<tasksetting>" +
                                    "<url urlvalue=\"" + url + "\" />" +
                                    "<postdatas></postdatas>" +
                                "</tasksetting>";

                return url;
            
        }
        catch (Exception ex)
        {
            throw new GetUrlException(ex.Message);
        }
    }
    }


    /// <summary>
    /// Builds a slash-separated path in which every filter slot is always filled. A missing filter
    /// is written as -1 rather than left empty, so the segment positions never shift.
    /// </summary>
    public class MingWanWang : IGetUrl
    {
        public MingWanWang() { }

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string templateurl = @"http://searchui.search.mainone.com/kca/[分页变量]/0/[省]/[市]/-1/[经营模式]/[关键字]/[行业]/-1.htm";

                templateurl = templateurl.Replace("&", "&amp;");
                // temp starts at -1, so an empty province or "全部省" falls through to -1 without an
                // else branch. With nothing filled in, the address reads
                // /kca/[分页变量]/0/-1/-1/-1/-1/-1/-1/-1.htm.
                string temp = "-1";

                if (province != "" && province != "全部省")
                {
                    temp = HttpUtility.UrlEncode(province, Encoding.GetEncoding(936));
                }
                templateurl = templateurl.Replace("[省]", temp);

                // The else branch must reset temp to -1, because temp may still hold the encoded
                // province; without the reset, an empty city would repeat the province value.
                if (city != "" && city != "全部市")
                {
                    temp = HttpUtility.UrlEncode(city, Encoding.GetEncoding(936));
                }
                else
                {
                    temp = "-1";
                }
                templateurl = templateurl.Replace("[市]", temp);

                // Only an empty string counts as missing here; the sentinel 所有分类 would be encoded
                // and sent.
                if (categoryidvalue != "")
                {
                    temp = HttpUtility.UrlEncode(categoryidvalue, Encoding.GetEncoding(936));
                }
                else
                {
                    temp = "-1";
                }
                templateurl = templateurl.Replace("[行业]", temp);

                if (biztype != "")
                {
                    temp = HttpUtility.UrlEncode(biztype, Encoding.GetEncoding(936));
                    templateurl = templateurl.Replace("[经营模式]", temp);
                }
                else
                {
                    templateurl = templateurl.Replace("[经营模式]", "-1");
                }

                if (keywords != "")
                {
                    templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                }
                else
                {
                    templateurl = templateurl.Replace("[关键字]", "-1");
                }

                if (memberlevel)
                {
                    templateurl = templateurl.Replace("[是否会员]", "2");
                }
                else
                {
                    templateurl = templateurl.Replace("[是否会员]", "-1");
                }


                string TaskName = "";
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 铭万网_搜索任务";
                url = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                "<tasksetting>" +
                                    "<url urlvalue=\"" + url + "\" />" +
                                    "<postdatas></postdatas>" +
                                "</tasksetting>";
                return url;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
    }

    /// <summary>
    /// Fills keyword, category, business type and city into query parameters, all UTF-8 encoded;
    /// province has no slot. The other parameters keep their fixed template values.
    /// </summary>
    public class ZhongHuaDaHuangYe : IGetUrl
    {
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string templateurl = @"http://www.chinabig.net/company/search.php?kw=[关键字]&vip=0&type=0&catid=[行业]&mode=[经营模式]&areaid=[市]&size=0&mincapital=&maxcapital=&x=59&y=10&page=[分页变量]";

                // Category is the only argument checked for null in this file; null and empty both
                // clear the catid value.
                if (categoryidvalue != null && categoryidvalue != "")
                {
                    string temp = HttpUtility.UrlEncode(categoryidvalue, Encoding.UTF8);
                    templateurl = templateurl.Replace("[行业]", temp);
                }
                else
                {
                    templateurl = templateurl.Replace("[行业]", "");
                }

                if (biztype != "")
                {
                    string temp = HttpUtility.UrlEncode(biztype, Encoding.UTF8);
                    templateurl = templateurl.Replace("[经营模式]", temp);
                }
                else
                {
                    templateurl = templateurl.Replace("[经营模式]", "");
                }

                if (keywords != "")
                {
                    templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.UTF8));
                }
                else
                {
                    templateurl = templateurl.Replace("[关键字]", "");
                }

                // The city value goes into the areaid parameter; 全部市 counts as no city.
                if (city != "" && city != "全部市")
                {
                    templateurl = templateurl.Replace("[市]", HttpUtility.UrlEncode(city, Encoding.UTF8));
                }
                else
                {
                    templateurl = templateurl.Replace("[市]", "");
                }

                // Escapes every & in the address for the XML attribute.
                templateurl = templateurl.Replace("&", "&amp;");
                string TaskName = "";
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 中华大黄页_搜索任务";

                url = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                "<tasksetting>" +
                                    "<url urlvalue=\"" + url + "\" />" +
                                    "<postdatas></postdatas>" +
                                "</tasksetting>";

                return url;                  
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
    }


    /// <summary>
    /// Sends only the keyword, encoded as code page 936.
    /// </summary>
    public class ZhongGuoSuLiaoMuJuWang : IGetUrl
    {
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                // The query starts with "?&", so after escaping it reads "?&amp;keyword=".
                string templateurl = @"http://cn.plasticmould.net/companies.php?&keyword=[关键字]&page=[分页变量]";
                
                // Has no empty check: an empty keyword leaves "keyword=" with nothing after it.
                templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                try
                {
                    templateurl = templateurl.Replace("&", "&amp;");
                }
                catch (Exception ex)
                {
                    throw new GetUrlException(ex.Message);
                }

                string TaskName = "";
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 中国塑料模具网_搜索任务";
                url = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                "<tasksetting>" +
                                    "<url urlvalue=\"" + url + "\" />" +
                                    "<postdatas></postdatas>" +
                                "</tasksetting>";
                return url;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
    }


    /// <summary>
    /// Sends only the keyword; the page placeholder sits in the offset parameter.
    /// </summary>
    public class ZhongGuoDianZiQiYeWang : IGetUrl
    {
        public ZhongGuoDianZiQiYeWang() { }

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string templateurl = @"http://www.dianzinet.com/seach/wnhtml.php?offset=[分页变量]&sec=seachcompanys&dkey=[关键字]";

                // Has no empty check, and uses code page 936, like the other keyword-only classes
                // that use it.
                templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                try
                {
                    templateurl = templateurl.Replace("&", "&amp;");
                }
                catch (Exception ex)
                {
                    throw new GetUrlException(ex.Message);
                }

                string TaskName = "";
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 中国电子企业_搜索任务";
                url = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                "<tasksetting>" +
                                    "<url urlvalue=\"" + url + "\" />" +
                                    "<postdatas></postdatas>" +
                                "</tasksetting>";
                return url;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
    }


    /// <summary>
    /// Sends only the keyword, encoded as code page 936.
    /// </summary>
    public class ZhongGuoDianLiSheBeiWang : IGetUrl
    {
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                // The template separators are already &amp;. The GBK-encoded keyword adds none, so
                // no escaping pass is needed.
                string templateurl = @"http://www.cceep.com/search_qy.asp?word=[关键字]&amp;key=qy&amp;page=[分页变量]";

                if (keywords != "")
                {
                    templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                }
                else
                {
                    templateurl = templateurl.Replace("[关键字]", "");
                }

                string TaskName = "";
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 中国电力设备网_搜索任务";
                url = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                "<tasksetting>" +
                                    "<url urlvalue=\"" + url + "\" />" +
                                    "<postdatas></postdatas>" +
                                "</tasksetting>";
                return url;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
    }


    /// <summary>
    /// Each filter is a "_name-value" path segment. A missing filter removes its whole segment
    /// instead of leaving the segment with an empty value.
    /// </summary>
    public class Albb : IGetUrl
    {
        public Albb() { }

        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                // With every filter empty or a sentinel and memberlevel false, the path after the
                // last slash becomes
                // "_s-noimg_p-[分页变量]_isCreditFlag-false_onlineStatus-all_pageSize-40_n-y.html".
                string templateurl = @"http://search.china.alibaba.com/company/c-[行业]_k-[关键字]_s-noimg_p-[分页变量]_biztype-[经营模式]_city-[市]_isCreditFlag-[会员]_onlineStatus-all_pageSize-40_province-[省]_n-y.html";

                string temp;

                if (province != "" && province != "全部省")
                {
                    temp = HttpUtility.UrlEncode(province, Encoding.GetEncoding(936));
                    templateurl = templateurl.Replace("[省]", temp);
                }
                else
                {
                    // Removes the underscore, the name and the placeholder together, so no empty
                    // "_province-" segment remains.
                    templateurl = templateurl.Replace("_province-[省]", "");

                }

                if (city != "" && city != "全部市")
                {
                    temp = HttpUtility.UrlEncode(city, Encoding.GetEncoding(936));
                    templateurl = templateurl.Replace("[市]", temp);
                }
                else
                {
                    templateurl = templateurl.Replace("_city-[市]", "");
                }

                if (categoryidvalue != "所有分类" && categoryidvalue != "")
                {
                    temp = HttpUtility.UrlEncode(categoryidvalue, Encoding.GetEncoding(936));
                    templateurl = templateurl.Replace("[行业]", temp);
                }
                else
                {
                    // The category segment comes first and has no leading underscore, so removing
                    // it leaves the path starting at "_k-" or "_s-".
                    templateurl = templateurl.Replace("c-[行业]", "");
                }

                if (biztype != "")
                {
                    temp = HttpUtility.UrlEncode(biztype, Encoding.GetEncoding(936));
                    templateurl = templateurl.Replace("[经营模式]", temp);
                }
                else
                {
                    templateurl = templateurl.Replace("_biztype-[经营模式]", "");
                }

                // memberlevel is the only argument that changes the address's isCreditFlag value;
                // the literal true or false is written in.
                if (memberlevel == false)
                {
                    templateurl = templateurl.Replace("[会员]", "false");
                }
                else
                {
                    templateurl = templateurl.Replace("[会员]", "true");

                }

                // Placed last but order-independent: every Replace pattern here is distinct, and
                // encoded values contain no brackets.
                if (keywords != "")
                {
                    templateurl = templateurl.Replace("[关键字]", HttpUtility.UrlEncode(keywords, Encoding.GetEncoding(936)));
                }
                else
                {
                    templateurl = templateurl.Replace("_k-[关键字]", "");
                }

                string TaskName = "";
                TaskName = TaskName + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                // The task name goes in URL-encoded, after the address.
                string url = templateurl + " " + HttpUtility.UrlEncode(TaskName) + " 阿里巴巴_搜索任务";
 
                url = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                                "<tasksetting>" +
                                    "<url urlvalue=\"" + url + "\" />" +
                                    "<postdatas></postdatas>" +
                                "</tasksetting>";

                return url;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }
}
