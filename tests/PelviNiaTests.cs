/*
 * Checks the search address builders in PelviNia.Service2. From a site name, keywords, province,
 * city and business type, a builder returns an XML task setting. Its url element carries a
 * urlvalue attribute of three space-separated fields: the address with a [分页变量] page placeholder,
 * the keyword tag, and a "<site>_搜索任务" label. A name that a builder does not know gives an empty
 * string. The tests pin each site's parameter names and encodings, and they check that a keyword
 * with a space never adds a fourth field.
 */
using System;
using System.Xml;
using PelviNia;
using Xunit;

namespace nongyecaiji.Tests
{
    public class PelviNiaTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own Service2.
        /// </summary>
        private readonly Service2 service = new Service2();

        /// <summary>
        /// The space-separated fields of urlvalue in a task setting, which must parse as XML.
        /// </summary>
        private static string[] UrlValue(string setting)
        {
            XmlDocument doc = new XmlDocument();
            // LoadXml throws on text that is not XML, so a badly formed setting fails the test
            // here.
            doc.LoadXml(setting);
            // The split is on single spaces, so a space left unescaped in the address or tag would
            // give more than three fields.
            return ((XmlElement)doc.SelectSingleNode("/tasksetting/url")).GetAttribute("urlvalue").Split(' ');
        }

        private string Chinese(string sitename, string keywords = "apple", string province = "", string city = "", string biztype = "")
        {
            // The second argument is fixed at empty and the last at false; the defaults keep the
            // calls short for tests that only vary the site.
            return service.GetSearchUrl(sitename, keywords, "", province, city, biztype, false);
        }

        [Fact]
        public void GetSearchUrlGivesTheChineseBuildersTaskSetting()
        {
            string[] urlvalue = UrlValue(Chinese("中国农业网", "苹果", "山东"));

            // In this one address the province and the keyword appear in different
            // percent-encodings, and the page placeholder sits directly after page=.
            Assert.Equal("http://www.agronet.com.cn/company/List?page=[分页变量]&objCateID=0&city=0&areaID=%c9%bd%b6%ab&workingType=0&vipRoleLevelID=-1&q=%e8%8b%b9%e6%9e%9c", urlvalue[0]);
            Assert.Equal("中国农业网_搜索任务", urlvalue[2]);
            // An unknown site name gives an empty string rather than a setting.
            Assert.Equal("", Chinese("无名网"));
        }

        [Fact]
        public void GetSearchUrlForEnglistGivesTheEnglishBuildersTaskSetting()
        {
            string[] urlvalue = UrlValue(service.GetSearchUrlForEnglist("Alibaba", "pump", "", "China", "", false));

            Assert.Equal("http://www.alibaba.com/suppliers/pump/China--------------------------/[分页变量].html", urlvalue[0]);
            Assert.Equal("Alibaba_搜索任务", urlvalue[2]);
            // The English builder matches names with case counting, and it does not know the
            // Chinese builder's sites.
            Assert.Equal("", service.GetSearchUrlForEnglist("alibaba", "pump", "", "China", "", false));
            Assert.Equal("", service.GetSearchUrlForEnglist("中国农业网", "pump", "", "China", "", false));
        }

        [Fact]
        public void TheFirstMatchingKeyWins()
        {
            // A name can contain more than one key; here it contains both 中国供应商 and 商机网, and the
            // key checked first decides the label.
            Assert.Equal("中国供应商_搜索任务", UrlValue(Chinese("中国供应商商机网"))[2]);
            Assert.Equal("商机网_搜索任务", UrlValue(Chinese("某商机网"))[2]);
            Assert.Equal("中国化工网_搜索任务", UrlValue(Chinese("中国化工网化工设备"))[2]);
            Assert.Equal("化工设备网_搜索任务", UrlValue(Chinese("某化工设备网"))[2]);
            // Names are matched by containment, so a name containing no known key gives an empty
            // string.
            Assert.Equal("", Chinese("51job"));
        }

        [Fact]
        public void ProvincesGoIntoTheAddressGbkEncoded()
        {
            // Each site takes the province under its own parameter name or path piece, but always
            // in the same GBK form.
            Assert.Contains("ts%b1%b1%be%a9cgi0q", UrlValue(Chinese("八方资源", "apple", "北京"))[0]);
            Assert.Contains("&Region=%b1%b1%be%a9&", UrlValue(Chinese("买麦网", "apple", "北京"))[0]);
            Assert.Contains("&province=%b1%b1%be%a9&", UrlValue(Chinese("中国涂料在线", "apple", "北京"))[0]);
            Assert.Contains("?City=%b1%b1%be%a9&", UrlValue(Chinese("中国广告媒体", "apple", "北京"))[0]);
        }

        [Fact]
        public void TheAllProvincesChoiceIsNoProvinceFilter()
        {
            // The all-provinces choice becomes an empty parameter for one site and a run of fixed
            // number segments in the path for another.
            Assert.Contains("&Province=&", UrlValue(Chinese("中国家电网", "apple", "全部省"))[0]);
            Assert.Contains("/0/-1/-1/-1/", UrlValue(Chinese("铭万网", "apple", "全部省", "全部市"))[0]);
        }

        [Fact]
        public void KeywordsAreEncodedAsTheSiteReadsThem()
        {
            // The same keyword is encoded differently from site to site; here the fourth argument
            // is the city, "beijing".
            Assert.EndsWith("?key=%c6%bb%b9%fb", UrlValue(Chinese("58同城", "苹果", "", "beijing"))[0]);
            Assert.EndsWith("_k%e8%8b%b9%e6%9e%9c.html", UrlValue(Chinese("中国食品机械网", "苹果"))[0]);
            Assert.Contains("&positionName=%c6%bb%b9%fb&", UrlValue(Chinese("中华英才网", "苹果"))[0]);
        }

        [Fact]
        public void WangShangGuangJiaoHuiSendsTheBusinessTypeAsBusinessType()
        {
            // The business type goes out under the parameter name BusinessType.
            Assert.Contains("&BusinessType=%e7%94%9f%e4%ba%a7%e5%95%86&", UrlValue(Chinese("网上广交会", "apple", "", "", "生产商"))[0]);
        }

        [Fact]
        public void ATwoWordKeywordStaysInTheTag()
        {
            foreach (string sitename in new[] { "千禧网", "中国泵阀网", "中国石材网", "中国中小企业河南网", "八方资源", "中华大黄页", "买麦网", "中国涂料在线", "中华英才网", "中国电力设备网", "智通人才网", "阿里巴巴" })
            {
                // For every listed site, "red apple" must still give exactly three fields, and the
                // tag field, after + becomes a space and the rest is unescaped, must begin with
                // the keyword.
                string[] urlvalue = UrlValue(Chinese(sitename, "red apple", "北京"));

                Assert.Equal(3, urlvalue.Length);
                Assert.StartsWith("red apple", Uri.UnescapeDataString(urlvalue[1].Replace('+', ' ')));
            }
        }

        [Fact]
        public void ZhongHuaDaHuangYeHasAddressTagAndLabelOnly()
        {
            string[] urlvalue = UrlValue(Chinese("中华大黄页"));

            Assert.Equal(3, urlvalue.Length);
            // With default arguments the address for this site ends at the page placeholder, with
            // nothing after it.
            Assert.EndsWith("page=[分页变量]", urlvalue[0]);
        }

        [Fact]
        public void ZhongGuoJianCaiWangClearsAnEmptyKeyword()
        {
            // An empty keyword leaves keywords= with nothing after it instead of dropping the
            // parameter.
            Assert.StartsWith("http://search.bmlink.com/company/?keywords=&start=", UrlValue(Chinese("中国建材网", ""))[0]);
        }

        [Fact]
        public void ZhongHuaYingCaiWangDropsTheLocationWithAnEmptyProvince()
        {
            // With no province the location parameter is left out, so urlKey= is followed directly
            // by companyTypeIDList; a province value is put in as myLocIDList.
            string address = UrlValue(Chinese("中华英才网"))[0];

            Assert.Contains("urlKey=&companyTypeIDList=", address);
            Assert.Contains("urlKey=&myLocIDList=010101&", UrlValue(Chinese("中华英才网", "apple", "010101"))[0]);
        }
    }
}
