/*
 * Builds, for each of several search sites, an XML task setting that tells how to query that site.
 * Each class fills the bracketed placeholders of a URL template from the search criteria and
 * returns a tasksetting element holding a url element and a postdatas list. Values are URL-encoded
 * as code page 936 (GBK) or UTF-8, filters set to sentinels such as "全部省" or "所有分类" are dropped,
 * and "&" separators become "&amp;" so the address fits an XML attribute. Only HCW.GetUrl1 goes to
 * the network, through getnewurl, to pick up a follow-on link. Every exception leaving a GetUrl
 * method is a GetUrlException that carries only the caught exception's message.
 */
using System;
using System.Text;
using System.Web;

namespace PelviNia
{

    /// <summary>
    /// 搜屋网
    /// </summary>
    public class SouWuWang : IGetUrl
    {
        /// <summary>
        /// Apart from "[分页变量]", the criteria reach the task only through the encoded parameter
        /// string that follows the address.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            // Any exception in here, from GetEncoding or UrlEncode included, is rethrown as
            // GetUrlException with its message only, so its type and stack trace are not passed
            // on.
            try
            {
                string url = "http://shanghai.souwoo.com/agency/SOUUpW[分页变量]";
                // The "&" escape runs before any value is substituted, so only the template's own
                // separators become "&amp;"; a "&" inside a value is already "%26" after encoding.
                // This template has no "&", so the call changes nothing.
                url = url.Replace("&", "&amp;");
                string ProvinceValue = HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936));
                url = url.Replace("[省]", ProvinceValue);//
                url = url.Replace("[市]", HttpUtility.UrlEncode(city, System.Text.Encoding.GetEncoding(936)));//
                url = url.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));//

                string urlvalue = "";
                // bool.ToString gives "True" or "False", and null values join as empty text.
                // Example: keywords "阀门", category "", province "上海", city "全部市", biztype "" and
                // memberlevel false give "阀门__上海_全部市__False".
                urlvalue = urlvalue + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                // UrlEncode with no encoding argument uses UTF-8 and turns spaces into "+", so the
                // encoded criteria hold no spaces and the address, criteria and label stay three
                // space-separated parts.
                urlvalue = url + " " + HttpUtility.UrlEncode(urlvalue) + " 搜屋网上海站_搜索任务";
                // UrlEncode output holds no double quote, "&" or "<", so the encoded criteria can
                // sit inside the double-quoted attribute as they are.
                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlvalue + "\" /><postdatas></postdatas></tasksetting>";
                return xml;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }

    //每日商务网
    public class MeiRiShangWuWang : IGetUrl
    {
        /// <summary>
        /// Holds no state; each GetUrl call depends only on its arguments.
        /// </summary>
        public MeiRiShangWuWang()
        {
        }

        /// <summary>
        /// Unlike most sites here, this one puts the URL-encoded keyword after the address, not the
        /// encoded parameter string, and escapes "&amp;" only once the whole address is built, so the
        /// escape also reaches any "&amp;" in the unencoded province or city.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //http://search.hbeb.com/corporation/search.php?province=%D6%D0%B9%FA1493424&area=1493424&orgtype=1493424&keyword=1493424&pages=1493424
                string url = "http://www.hbeb.com/corporation/search.php?province=[省]&area=[市]&orgtype=[经营模式]&keyword=[关键字]&pages=[分页变量] " + HttpUtility.UrlEncode(keywords) + " 每日商务网_搜索任务";
                // A null or empty keyword empties keyword=, and the parameter name stays in the
                // query.
                if (keywords != null && keywords != "")
                {
                    string keyvalue = HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936));
                    url = url.Replace("[关键字]", keyvalue);
                }
                else
                {
                    url = url.Replace("[关键字]", "");
                }
                // Province and city are inserted without encoding, so they must already be in URL
                // form. A null province or city is not equal to "", so Replace gets null and
                // removes the placeholder, which is the same result as the empty branch. "全部省"
                // and "全部市" go to the empty branch.
                if (province != "" && province != "全部省")
                {
                    url = url.Replace("[省]", province);
                }
                else
                {
                    url = url.Replace("[省]", "");
                }
                if (city != "" && city != "全部市")
                {
                    url = url.Replace("[市]", city);
                }
                else
                {
                    url = url.Replace("[市]", "");
                }
                // biztype is GBK-encoded, unlike province and city. A null biztype passes the
                // test, UrlEncode returns null, and Replace removes the placeholder.
                if (biztype != "")
                {
                    url = url.Replace("[经营模式]", HttpUtility.UrlEncode(biztype,System.Text.Encoding.GetEncoding(936)));
                }
                else
                {
                    url = url.Replace("[经营模式]", "");
                }

                // Example: the template's "province=...&area=" becomes "province=...&amp;area="
                // here, and the same happens to each of its other four separators.
                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + url.Replace("&", "&amp;") + "\" /><postdatas></postdatas></tasksetting>";
                return xml;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
    }



    //化工设备网
    public class HuaGongSheBeiWang : IGetUrl
    {
        /// <summary>
        /// Province, business type and keyword are UTF-8 encoded into a template whose separators
        /// are already written as "&amp;amp;", so no escape step follows. The t value is a
        /// constant.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //http://china.cheme.cn/Search/?t=0&q=化工機械&k=1&Kind=生產廠商
                string url = "http://china.cheme.cn/Search/?t=d756d3d2b9dac72449a6a6926534558a&amp;q=[关键字]&amp;Kind=[经营模式]&amp;Province=[省]&amp;Page=[分页变量]";
                
                // Province "全部省" or "" leaves Province= empty. City has no placeholder and reaches
                // only the parameter string.
                if (province != "" && province != "全部省")
                {
                    string area = HttpUtility.UrlEncode(province, System.Text.Encoding.UTF8);
                    url = url.Replace("[省]", area);
                }
                else
                {
                    url = url.Replace("[省]", "");
                }
                // Any non-empty biztype is used, "0" included, whereas HCW treats "0" as no
                // filter.
                if (biztype != "")
                {
                    string type = HttpUtility.UrlEncode(biztype, System.Text.Encoding.UTF8);
                    url = url.Replace("[经营模式]", type);
                }
                else
                {
                    url = url.Replace("[经营模式]", "");
                }
                // A null keyword passes the test, UrlEncode returns null and Replace removes the
                // placeholder, the same as the empty branch.
                if (keywords != "")
                {
                    url = url.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.UTF8));
                }
                else
                {
                    url = url.Replace("[关键字]", "");
                }
                string urlvalue = "";
                urlvalue = urlvalue + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                // The criteria are encoded with UTF-8 and hold no spaces, so the three
                // space-separated parts of the value stay apart.
                urlvalue = url + " " + HttpUtility.UrlEncode(urlvalue) + " 化工设备网_搜索任务";

                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlvalue + "\" /><postdatas></postdatas></tasksetting>";
                return xml;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }
    

    //广州在线
    public class GuangZhouZaiXian : IGetUrl
    {
        /// <summary>
        /// Only the keyword reaches the address. Province, city, category and biztype appear only
        /// in the parameter string.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string url = "http://www.020.net/search.php?id=0&k=[关键字]&d=1&page=[分页变量]";
                // Escaping before the keyword is filled changes only the template's own three
                // separators, and the GBK-encoded keyword brings no "&" of its own.
                url = url.Replace("&", "&amp;");
                // A null keyword makes UrlEncode return null, and Replace then removes the
                // placeholder.
                url = url.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));//

                string urlvalue = "";
                urlvalue = urlvalue + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                urlvalue = url + " " + HttpUtility.UrlEncode(urlvalue) + " 广州在线_搜索任务";
                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlvalue + "\" /><postdatas></postdatas></tasksetting>";
                return xml;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }

    /// <summary>
    /// ECPlaza 中文
    /// </summary>
    public class Ecplaza : IGetUrlForEnglist
    {
        /// <summary>
        /// Holds no state.
        /// </summary>
        public Ecplaza()
        { }

        /// <summary>
        /// Takes a single country in place of province and city, and encodes with UTF-8. Paging,
        /// category, country and keyword sit in the path itself, so an empty filter has to remove
        /// its own segment.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string country, string biztype, bool memberlevel)
        {

            try
            {
                //http://buy.ecplaza.net/search/2s1nf20sel1/%E6%9C%BA%E7%94%B5%E8%AE%BE%E5%A4%87?page_count_=1
                //http://buy.ecplaza.net/search/2si1nf20l035/China/1/Machinery_&_Equipment?page_count_=1
                string url = "http://buy.ecplaza.net/search/2s[分页变量]nf20sel[行业]l/[国家]/[关键字].html";
                // Example: country "China", category "" and keywords "pump" turn the path tail
                // into "2s[分页变量]nf20sell/China/pump.html".
                if (country != "" && country != "全部国家")
                {
                    string CountryValue = HttpUtility.UrlEncode(country, System.Text.Encoding.UTF8);
                    url = url.Replace("[国家]", CountryValue);//
                }
                else
                {
                    // Removing "/[国家]" together with its slash keeps the path free of an empty
                    // segment.
                    url = url.Replace("/[国家]", "");
                }
                // The sentinel for every category is the English text "in all categories", and ""
                // is treated the same way.
                if (categoryidvalue != "in all categories" && categoryidvalue != "")
                {
                    string CategoryValue = HttpUtility.UrlEncode(categoryidvalue, System.Text.Encoding.UTF8);
                    url = url.Replace("[行业]", CategoryValue);//
                }
                else
                {
                    url = url.Replace("[行业]", "");
                }
                if (keywords != "")
                {
                    url = url.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.UTF8));//
                }
                else
                {
                    url = url.Replace("[关键字]", "");
                }

                string urlvalue = "";
                // biztype and memberlevel reach only this five-part string. For the example above
                // it is "pump__China__False".
                urlvalue = urlvalue + keywords + "_" + categoryidvalue + "_" + country + "_" + biztype + "_" + memberlevel.ToString();
                urlvalue = url + " " + HttpUtility.UrlEncode(urlvalue) + " Ecplaza_搜索任务";
                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlvalue + "\" /><postdatas></postdatas></tasksetting>";
                return xml;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }

        }

    }

    /// <summary>
    /// 中国纸网
    /// </summary>
    public class ZhongGuoZhiWang : IGetUrl
    {
        /// <summary>
        /// Holds no state.
        /// </summary>
        public ZhongGuoZhiWang()
        {
        }

        /// <summary>
        /// Sends the search as post fields instead of query parameters. The url attribute holds the
        /// bare address, the UTF-8-encoded keyword and the label, and the keyword is posted
        /// GBK-encoded.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //http://search.paper.com.cn/company_result.php
                string url = "http://search.paper.com.cn/company_result.php " + HttpUtility.UrlEncode(keywords) + " 中国纸网_搜索任务";
                string keywordvalue = "";
                // Null and empty keywords post an empty value and never reach UrlEncode.
                if (keywords != null && keywords != "")
                {
                    keywordvalue = HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936));
                }

                // The address has no "&", so it goes into the attribute without escaping.
                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + url + "\" /><postdatas>";
                // Category, province, city, biztype and memberlevel are not sent. The keyword
                // value comes from UrlEncode and so holds no quote or "&".
                xml += "<postdata postname=\"keywords\" poststartvalue=\"" + keywordvalue + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                // page is the only field with iscutpage true and a setp of 1, and it starts at 1.
                // The keyword field keeps setp 0.
                xml += "<postdata postname=\"page\" poststartvalue=\"1\" isconst=\"false\" iscutpage=\"true\" setp=\"1\" />";
                xml += "</postdatas></tasksetting>";
                return xml;


            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }

    /// <summary>
    /// 生意宝
    /// </summary>
    public class ShengYiBao : IGetUrl
    {
        /// <summary>
        /// 生意宝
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
                //生意宝 url 原地址http://so.toocle.com/web/comp.htm?terms=阀门&c=136&c1=&c2=&n=15&p=1&srcword=阀门
                string url = "http://so.toocle.com/web/comp.htm?terms=[关键字]&c=&c1=&c2=[地区]&n=15&p=[分页变量]";
                // The city goes in unencoded and before the "&" escape, so a "&" in it also
                // becomes "&amp;". The province is used only in the parameter string. A null city
                // removes the placeholder.
                url = url.Replace("[地区]", city);
                // The keyword goes in GBK-encoded as terms. c and c1 stay empty, and n=15 comes
                // with the template.
                url = url.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));//
                // Escaping last turns all five template separators into "&amp;". The encoded
                // keyword brings none of its own.
                url = url.Replace("&", "&amp;");

                //'保存初始检索规则参数，导出的时候用
                string urlvalue = "";
                urlvalue = urlvalue + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                // The parameter string keeps the province even though the address does not use it.
                urlvalue = url + " " + HttpUtility.UrlEncode(urlvalue) + " 生意宝_搜索任务";

                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlvalue + "\" /><postdatas></postdatas></tasksetting>";
                return xml;

            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }

    /// <summary>
    /// 湖北黄页网
    /// </summary>
    public class HuBeiHuangYeWang : IGetUrl
    {
        /// <summary>
        /// Puts the keyword into name and the city into place, both GBK-encoded. table stays empty
        /// and seekname comes from the template.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //http://www.hbhyw.com/info/search_114.jsp?name=1493421&seekname=chaxun&table=100&place=1493421&page=2
                string url = "http://www.hbhyw.com/info/search_114.jsp?name=[关键字]&seekname=chaxun&table=&place=[市]&page=[分页变量]";
                // Escaping first turns the four template separators into "&amp;" before any value
                // is inserted. The encoded values add no "&".
                url = url.Replace("&", "&amp;");//
                string ProvinceValue = HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936));
                url = url.Replace("[省]", ProvinceValue);//
                // A null city makes UrlEncode return null, so Replace removes the placeholder and
                // place= stays empty.
                url = url.Replace("[市]", HttpUtility.UrlEncode(city, System.Text.Encoding.GetEncoding(936)));//
                url = url.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));//

                string urlvalue = "";
                urlvalue = urlvalue + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                urlvalue = url + " " + HttpUtility.UrlEncode(urlvalue) + " 湖北黄页网_搜索任务";

                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlvalue + "\" /><postdatas></postdatas></tasksetting>";
                return xml;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }


    }

    /// <summary>
    /// 慧聪网
    /// </summary>
    public class HCW : IGetUrl
    {
        /// <summary>
        /// Holds no fields. The three URL builders share only the private getnewurl helper, which
        /// only GetUrl1 calls.
        /// </summary>
        public HCW()
        { }

        /// <summary>
        /// Builds the same query as GetUrl2 and then fetches it. If the page holds a link labelled
        /// "[2]" after a red bold "[1]", that link is stored, with its "0-25" text turned into the
        /// paging placeholder. Otherwise the escaped query is stored. Up to two getnewurl calls are
        /// made, and each may send two requests.
        /// </summary>
        public string GetUrl1(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //http://www.search.hc360.com/cgi-bin/seinterface.cgi?word=化工机械&class=%C6%F3%D2%B5%BF%E2&model=0&zone=%D6%D0%B9%FA:%B1%B1%BE%A9:&province=%B1%B1%BE%A9&city=&country=%D6%D0%B9%FA&ind=%BB%AF%B9%A4%BB%FA%D0%B5%C9%E8%B1%B8
                string url = "http://www.search.hc360.com/cgi-bin/seinterface.cgi?word=[关键字]&class=%C6%F3%D2%B5%BF%E2&model=[经营模式]&zone=[省市]&province=[省]&city=[市]&country=%D6%D0%B9%FA&ind=[企业分类]&a=[会员]";
                //如果三个都为空
                string NullMessage = "";
                // Only this exact combination of sentinels triggers the error. An empty category
                // or an empty province does not.
                if (keywords == "" && categoryidvalue == "所有分类" && province == "全部省")
                {
                    NullMessage = NullMessage + "搜索关键字、企业分类、所在省份不能同时为空！";
                    // The outer catch turns this into a new GetUrlException with the same message.
                    throw new GetUrlException(NullMessage);
                }
                if (categoryidvalue == "所有分类" || categoryidvalue == "")
                {
                    url = url.Replace("[企业分类]", "");
                }
                else
                {
                    url = url.Replace("[企业分类]", HttpUtility.UrlEncode(categoryidvalue, System.Text.Encoding.GetEncoding(936)));//'c.Replace说明：企业分类
                }
                string area = "";
                // A null province takes this branch too, so zone is removed.
                if (province == "全部省" || province == "" || province == null)
                {
                    area = "";
                }
                else
                {
                    // Example: province "北京" with city "全部市" or "" gives "中国:北京:", and city "海淀"
                    // gives "中国:北京:海淀". The result is GBK-encoded into zone.
                    area = "中国:" + province;
                    if (city != "全部市" && city != "")
                    {
                        area = area + ":" + city;
                    }
                    else
                    {
                        area = area + ":";
                    }
                }
                if (area != "")
                {
                    url = url.Replace("[省市]", HttpUtility.UrlEncode(area, System.Text.Encoding.GetEncoding(936)));
                }
                else
                {
                    url = url.Replace("[省市]", "");
                }
                //拼省市
                if (province != "" && province != "全部省")
                {
                    // The province also goes into its own province parameter, in addition to its
                    // place inside zone.
                    url = url.Replace("[省]", HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936)));
                }
                else
                {
                    url = url.Replace("[省]", "");
                }
                if (city != "" && city != "全部市")
                {
                    url = url.Replace("[市]", HttpUtility.UrlEncode(city, System.Text.Encoding.GetEncoding(936)));
                }
                else
                {
                    url = url.Replace("[市]", "");
                }
                if (keywords != "")
                {
                    url = url.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));//'c.Replace说明：关键字
                }
                else
                {
                    url = url.Replace("[关键字]", "");
                }
                // memberlevel true sets a=1. false leaves a= empty.
                if (memberlevel == true)
                {
                    url = url.Replace("[会员]", "1");
                }
                else
                {
                    url = url.Replace("[会员]", "");
                }
                //拼经营模式
                if (biztype != "" && biztype != "0")
                {
                    // biztype "0" counts as no filter, the same as "".
                    url = url.Replace("[经营模式]", HttpUtility.UrlEncode(biztype, System.Text.Encoding.GetEncoding(936)));
                }
                else
                {
                    url = url.Replace("[经营模式]", "");
                }
                //重定向到新网址，取得 分类页网址
                try
                {
                    // The unescaped address is fetched because the request needs real "&"
                    // separators. Escaping waits until it is known which address will be stored.
                    string content = getnewurl(url);
                    //重复获取网页，生成分类页网址
                    if (content == "")
                    {
                        // getnewurl returns "" for the failures it handles, so an empty result
                        // leads to one more call.
                        content = getnewurl(url);
                    }
                    //获取新网址 
                    if (content != "")
                    {
                        // Matches the red bold "[1]" marker, then lazily reaches the first anchor
                        // that has an onclick attribute, an href under cgi-bin/ls, ending in
                        // .html, and the text "[2]". The href is captured as url.
                        string categoryString = @"\<font\s+color\=red\s*\>\<strong\>\[1\]\</strong\>\</font\>.*?\<a\s+onclick\="".*?href\=""(?<url>http://www\.search\.hc360\.com/cgi-bin/ls,.*?html)""\>\[2\]\</a\>";

                        // Singleline lets .*? cross line breaks in the page. IgnoreCase lets tag
                        // and attribute case vary.
                        System.Text.RegularExpressions.Regex cateRegex = new System.Text.RegularExpressions.Regex(categoryString, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);

                        System.Text.RegularExpressions.Match match = cateRegex.Match(content);

                        if (match.Success)
                        {
                            string CategoryURL = match.Groups["url"].Value;
                            // Replace changes every occurrence of "0-25" in the link, not just the
                            // first.
                            CategoryURL = CategoryURL.Replace("0-25", "0-[分页变量]");

                            // The link replaces the built query entirely, so from here on the
                            // criteria survive only in the parameter string.
                            url = CategoryURL;

                        }
                        else
                        {
                            // The "&" escape runs only on the fallback address. The regex link is
                            // stored unescaped.
                            url = url.Replace("&", "&amp;");
                        }
                    }
                    else
                    {
                        // Nothing was fetched, so the escaped built query is stored.
                        url = url.Replace("&", "&amp;");
                    }
                }
                catch (Exception ex)
                {
                    // Only exceptions that getnewurl does not handle reach here. They are wrapped
                    // here and wrapped again by the outer catch.
                    throw new GetUrlException(ex.Message);
                }
                //保存初始检索规则参数，导出的时候用
                string urlvalue = "";
                urlvalue = urlvalue + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                urlvalue = url + " " + HttpUtility.UrlEncode(urlvalue) + " 慧聪网_搜索任务";

                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlvalue + "\" /><postdatas></postdatas></tasksetting>";
                return xml;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }


        /// <summary>
        /// Handles the criteria exactly as GetUrl1 does, but sends no request: the query is escaped
        /// and stored directly.
        /// </summary>
        public string GetUrl2(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //http://www.search.hc360.com/cgi-bin/seinterface.cgi?word=化工机械&class=%C6%F3%D2%B5%BF%E2&model=0&zone=%D6%D0%B9%FA:%B1%B1%BE%A9:&province=%B1%B1%BE%A9&city=&country=%D6%D0%B9%FA&ind=%BB%AF%B9%A4%BB%FA%D0%B5%C9%E8%B1%B8
                string url = "http://www.search.hc360.com/cgi-bin/seinterface.cgi?word=[关键字]&class=%C6%F3%D2%B5%BF%E2&model=[经营模式]&zone=[省市]&province=[省]&city=[市]&country=%D6%D0%B9%FA&ind=[企业分类]&a=[会员]";
                //如果三个都为空
                string NullMessage = "";
                if (keywords == "" && categoryidvalue == "所有分类" && province == "全部省")
                {
                    NullMessage = NullMessage + "搜索关键字、企业分类、所在省份不能同时为空！";
                    // The outer catch rethrows this as a new GetUrlException with the same
                    // message.
                    throw new GetUrlException(NullMessage);
                }
                if (categoryidvalue == "所有分类" || categoryidvalue == "")
                {
                    url = url.Replace("[企业分类]", "");
                }
                else
                {
                    url = url.Replace("[企业分类]", HttpUtility.UrlEncode(categoryidvalue, System.Text.Encoding.GetEncoding(936)));//'c.Replace说明：企业分类
                }
                string area = "";
                // Builds zone exactly as GetUrl1 does, e.g. "中国:北京:" when the city is "全部市".
                if (province == "全部省" || province == "" || province == null)
                {
                    area = "";
                }
                else
                {
                    area = "中国:" + province;
                    if (city != "全部市" && city != "")
                    {
                        area = area + ":" + city;
                    }
                    else
                    {
                        area = area + ":";
                    }
                }
                if (area != "")
                {
                    url = url.Replace("[省市]", HttpUtility.UrlEncode(area, System.Text.Encoding.GetEncoding(936)));
                }
                else
                {
                    url = url.Replace("[省市]", "");
                }
                //拼省市
                if (province != "" && province != "全部省")
                {
                    url = url.Replace("[省]", HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936)));
                }
                else
                {
                    url = url.Replace("[省]", "");
                }
                if (city != "" && city != "全部市")
                {
                    url = url.Replace("[市]", HttpUtility.UrlEncode(city, System.Text.Encoding.GetEncoding(936)));
                }
                else
                {
                    url = url.Replace("[市]", "");
                }
                if (keywords != "")
                {
                    url = url.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));//'c.Replace说明：关键字
                }
                else
                {
                    url = url.Replace("[关键字]", "");
                }
                if (memberlevel == true)
                {
                    url = url.Replace("[会员]", "1");
                }
                else
                {
                    url = url.Replace("[会员]", "");
                }
                //拼经营模式
                if (biztype != "" && biztype != "0")
                {
                    url = url.Replace("[经营模式]", HttpUtility.UrlEncode(biztype, System.Text.Encoding.GetEncoding(936)));
                }
                else
                {
                    url = url.Replace("[经营模式]", "");
                }
                // By now only the template's eight separators are left as "&", since the encoded
                // values contain none.
                url = url.Replace("&", "&amp;");//
                //保存初始检索规则参数，导出的时候用
                string urlvalue = "";
                urlvalue = urlvalue + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                urlvalue = url + " " + HttpUtility.UrlEncode(urlvalue) + " 慧聪网_搜索任务";

                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlvalue + "\" /><postdatas></postdatas></tasksetting>";
                return xml;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }



        /// <summary>
        /// Uses a different search address, where the keyword forms the file name in the path. An
        /// unset filter drops its whole "&amp;name=" pair instead of leaving an empty value, and
        /// there are no separate province or city parameters.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //s.hc360.com/company/....html?&e=5&i=%B9%A4%D2%D5%C9%E8%B1%B8&z=%D6%D0%B9%FA%BB%F9%B1%BE%C9%E8%B1%B8&j=%CC%E1%B9%A9%C9%CC
                string url = "http://s.hc360.com/company/[关键字].html?L=7&e=[分页变量]&i=[行业]&v=4&z=[省市]&j=[经营模式]&a=[会员]";
                //如果三个都为空
                string NullMessage = "";
                if (keywords == "" && categoryidvalue == "所有分类" && province == "全部省")
                {
                    NullMessage = NullMessage + "搜索关键字、企业分类、所在省份不能同时为空！";
                    throw new GetUrlException(NullMessage);
                }
                if (categoryidvalue == "所有分类" || categoryidvalue == "")
                {
                    // Removing "&i=[行业]" together with its "&" keeps "&&" out of the query.
                    url = url.Replace("&i=[行业]", "");
                }
                else
                {
                    url = url.Replace("[行业]", HttpUtility.UrlEncode(categoryidvalue, System.Text.Encoding.GetEncoding(936)));//'c.Replace说明：企业分类

                }

                string area = "";
                // Builds area exactly as GetUrl1 does.
                if (province == "全部省" || province == "" || province == null)
                {
                    area = "";
                }
                else
                {
                    area = "中国:" + province;
                    if (city != "全部市" && city != "")
                    {
                        area = area + ":" + city;
                    }
                    else
                    {
                        area = area + ":";
                    }
                }
                if (area != "")
                {
                    url = url.Replace("[省市]", HttpUtility.UrlEncode(area, System.Text.Encoding.GetEncoding(936)));
                }
                else
                {

                    // With no province, the zone pair is removed in the same way as the category
                    // pair.
                    url = url.Replace("&z=[省市]", "");
                }
                if (keywords != "")
                {
                    url = url.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));//'c.Replace说明：关键字
                }
                else
                {
                    // An empty keyword leaves a path ending in "/.html".
                    url = url.Replace("[关键字]", "");
                }
                if (memberlevel == true)
                {
                    url = url.Replace("[会员]", "1");
                }
                else
                {
                    // false removes the member pair. true sets a=1.
                    url = url.Replace("&a=[会员]", "");
                }
                //拼经营模式
                if (biztype != "" && biztype != "0")
                {
                    url = url.Replace("[经营模式]", HttpUtility.UrlEncode(biztype, System.Text.Encoding.GetEncoding(936)));
                }
                else
                {
                    // biztype "" or "0" removes the j pair.
                    url = url.Replace("&j=[经营模式]", "");
                }
                // Example: keywords "阀门", category "所有分类", province "浙江", city "", biztype "0" and
                // memberlevel false leave "...company/(GBK 阀门).html?L=7&e=[分页变量]&v=4&z=(GBK
                // 中国:浙江:)". Its three "&" then become "&amp;".
                url = url.Replace("&", "&amp;");//
                //保存初始检索规则参数，导出的时候用
                string urlvalue = "";
                urlvalue = urlvalue + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                urlvalue = url + " " + HttpUtility.UrlEncode(urlvalue) + " 慧聪网_搜索任务";
                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlvalue + "\" /><postdatas></postdatas></tasksetting>";
                return xml;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

        /// <summary>
        /// Downloads xiangxiurl with a GET request and decodes the body as code page 936. A
        /// WebException on the first attempt leads to one retry. WebException on the retry, and
        /// ArgumentNullException, UriFormatException or IOException on either attempt, return "".
        /// Any other exception propagates to the caller.
        /// </summary>
        private string getnewurl(string xiangxiurl)
        {
            // s is declared outside both try blocks so that each finally can close it, whichever
            // attempt opened it.
            System.IO.Stream s = null;
            string content = "";
            try
            {
                System.Net.HttpWebRequest request = System.Net.WebRequest.Create(xiangxiurl) as System.Net.HttpWebRequest;
                // GetResponse throws WebException for failures such as timeouts or error status
                // codes, which is what sends control to the retry.
                System.Net.HttpWebResponse response = request.GetResponse() as System.Net.HttpWebResponse;
                s = response.GetResponseStream();
                System.Text.Encoding MyEncoding = System.Text.Encoding.GetEncoding(936);
                System.IO.StreamReader str = new System.IO.StreamReader(s, MyEncoding);
                // ReadToEnd loads the whole body into memory at once.
                content = str.ReadToEnd();
            }
            catch (System.Net.WebException)
            {
                try
                {

                    // The retry repeats the first attempt unchanged, with no delay between the
                    // two.
                    System.Net.HttpWebRequest request = System.Net.WebRequest.Create(xiangxiurl) as System.Net.HttpWebRequest;
                    System.Net.HttpWebResponse response = request.GetResponse() as System.Net.HttpWebResponse;
                    s = response.GetResponseStream();
                    System.Text.Encoding MyEncoding = System.Text.Encoding.GetEncoding(936);
                    System.IO.StreamReader str = new System.IO.StreamReader(s, MyEncoding);
                    content = str.ReadToEnd();
                }
                catch (System.Net.WebException)
                {
                    // A second WebException gives up. GetUrl1 treats the "" as no content.
                    return "";
                }
                catch (System.ArgumentNullException)
                {
                    return "";
                }
                catch (System.UriFormatException)
                {
                    return "";
                }
                catch (System.IO.IOException)
                {
                    return "";
                }
                finally
                {

                    //最后关闭(必须，否则内存无法释放)
                    if (s != null)
                    {
                        s.Close();
                    }
                }
            }
            catch (System.ArgumentNullException)
            {
                return "";
            }
            catch (System.UriFormatException)
            {
                return "";
            }
            catch (System.IO.IOException)
            {
                return "";
            }
            finally
            {

                //最后关闭(必须，否则内存无法释放)
                if (s != null)
                {
                    s.Close();
                }
            }
            // Reached after either attempt has read the body, so "" here means the page itself was
            // empty.
            return content;
        }
    }

    /// <summary>
    /// Ec21 英文
    /// </summary>
    public class Ec21 : IGetUrlForEnglist
    {
        #region IGetUrlForEnglist 成员

        /// <summary>
        /// Only the keyword enters the address, UTF-8 encoded into the path before
        /// "page_[分页变量].html". Category, country, biztype and memberlevel reach only the parameter
        /// string.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string country, string biztype, bool memberlevel)
        {
            try
            {

                string url = "http://www.ec21.com/companies/[关键字]/page_[分页变量].html";

                // A null keyword passes the test, and the null from UrlEncode makes Replace remove
                // the placeholder.
                if (keywords != "")
                {
                    url = url.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.UTF8));//
                }
                else
                {
                    url = url.Replace("[关键字]", "");
                }


                string urlvalue = "";
                // Five parts, with country in place of province and city.
                urlvalue = urlvalue + keywords + "_" + categoryidvalue + "_" + country + "_" + biztype + "_" + memberlevel.ToString();
                urlvalue = url + " " + HttpUtility.UrlEncode(urlvalue) + " Ec21_搜索任务";
                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlvalue + "\" /><postdatas></postdatas></tasksetting>";
                return xml;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }
        #endregion



    }

    /// <summary>
    /// 中华广告网
    /// </summary>
    public class ZhongHuaGuangGaoWang : IGetUrl
    {
        /// <summary>
        /// 中华广告网
        /// </summary>
        /// <param name="keywords"></param>
        /// <param name="categoryidvalue">InfoType</param>
        /// <param name="province">Province</param>
        /// <param name="city"></param>
        /// <param name="biztype"></param>
        /// <param name="memberlevel"></param>
        /// <returns></returns>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {

                // Search by form post. The URL-encoded keyword follows the address and no "_搜索任务"
                // suffix is added. "page" is the paging post field.
                string url = "http://www.a.com.cn/enterprise/awhy/List.asp " + HttpUtility.UrlEncode(keywords) + " 中华广告网";

                // The keyword is posted even when empty. A null keyword makes UrlEncode return
                // null, and concatenation writes that as an empty value.
                string keywordvalue = HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936));
                // Category and province are posted GBK-encoded like the keyword; "全部省" posts an
                // empty province. smallSort is always posted empty.
                string categoryvalue = HttpUtility.UrlEncode(categoryidvalue, System.Text.Encoding.GetEncoding(936));
                string provincevalue = province == "全部省" ? "" : HttpUtility.UrlEncode(province, System.Text.Encoding.GetEncoding(936));
                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + url + "\" /><postdatas>";
                // page comes first here, whereas ZhongGuoZhiWang lists it after its keyword. It is
                // the only field with iscutpage true and a setp of 1.
                xml += "<postdata postname=\"page\" poststartvalue=\"1\" isconst=\"false\" iscutpage=\"true\" setp=\"1\" />";
                xml += "<postdata postname=\"Keywd\" poststartvalue=\"" + keywordvalue + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                // Unlike the province, the category has no sentinel check, so whatever value
                // arrives is posted encoded.
                xml += "<postdata postname=\"InfoType\" poststartvalue=\"" + categoryvalue + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                xml += "<postdata postname=\"Province\" poststartvalue=\"" + provincevalue + "\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                xml += "<postdata postname=\"smallSort\" poststartvalue=\"\" isconst=\"true\" iscutpage=\"false\" setp=\"0\" />";
                xml += "</postdatas></tasksetting>";
                return xml;

            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }

    /// <summary>
    /// 中国真空泵网
    /// </summary>
    public class ZhongGuoZhenKongBengWang : IGetUrl
    {
        /// <summary>
        /// The template is already "&amp;amp;"-escaped. The parameter string after the address is
        /// URL-encoded.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                //http://www.chinazkb.org/search_qy.asp?word=%BB%F9%BD%F0&key=qy&page=3
                string url = "http://www.chinazkb.org/search_qy.asp?word=[关键字]&amp;key=qy&amp;page=[分页变量]";
                if (keywords != "")
                {
                    // The keyword is GBK-encoded into word. key=qy comes with the template.
                    url = url.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.GetEncoding(936)));//'c.Replace说明：关键字
                }
                else
                {
                    // An empty keyword leaves word= empty. A null keyword takes the other branch
                    // and ends up with the same result through Replace with null.
                    url = url.Replace("[关键字]", "");
                }
                //'保存初始检索规则参数，导出的时候用
                string urlvalue = "";
                // Province, city, category, biztype and memberlevel reach only this string,
                // because the address uses just the keyword.
                urlvalue = urlvalue + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                urlvalue = url + " " + HttpUtility.UrlEncode(urlvalue) + " 中国真空泵网_搜索任务";

                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlvalue + "\" /><postdatas></postdatas></tasksetting>";
                return xml;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }

    //中国石油物资网
    public class ZhongGuoShiYouWuZiWang : IGetUrl
    {
        /// <summary>
        /// Follows HuaGongSheBeiWang on another host, with the same t constant, the same
        /// pre-escaped separators and the same UTF-8 encoding of province, biztype and keyword.
        /// </summary>
        public string GetUrl(string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            try
            {
                string url = "http://china.pmnet.cn/Search/?t=d756d3d2b9dac72449a6a6926534558a&amp;q=[关键字]&amp;Kind=[经营模式]&amp;Province=[省]&amp;Page=[分页变量]";

                // Province "全部省" or "" leaves Province= empty. City reaches only the parameter
                // string.
                if (province != "" && province != "全部省")
                {
                    string area = HttpUtility.UrlEncode(province, System.Text.Encoding.UTF8);
                    url = url.Replace("[省]", area);
                }
                else
                {
                    url = url.Replace("[省]", "");
                }
                // Any non-empty biztype, "0" included, is encoded into Kind.
                if (biztype != "")
                {
                    string type = HttpUtility.UrlEncode(biztype, System.Text.Encoding.UTF8);
                    url = url.Replace("[经营模式]", type);
                }
                else
                {
                    url = url.Replace("[经营模式]", "");
                }
                // A null keyword passes the test, and UrlEncode's null makes Replace remove the
                // placeholder.
                if (keywords != "")
                {
                    url = url.Replace("[关键字]", HttpUtility.UrlEncode(keywords, System.Text.Encoding.UTF8));
                }
                else
                {
                    url = url.Replace("[关键字]", "");
                }
                string urlvalue = "";
                urlvalue = urlvalue + keywords + "_" + categoryidvalue + "_" + province + "_" + city + "_" + biztype + "_" + memberlevel.ToString();
                // The encoded criteria contain no spaces, so the space-separated parts stay apart.
                urlvalue = url + " " + HttpUtility.UrlEncode(urlvalue) + " 中国石油物资网_搜索任务";

                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><tasksetting><url urlvalue=\"" + urlvalue + "\" /><postdatas></postdatas></tasksetting>";
                return xml;
            }
            catch (Exception ex)
            {
                throw new GetUrlException(ex.Message);
            }
        }

    }

}
