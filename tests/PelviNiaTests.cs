using System.Xml;
using PelviNia;
using Xunit;

namespace nongyecaiji.Tests
{
    public class PelviNiaTests
    {
        private readonly Service2 service = new Service2();

        /// <summary>
        /// The space-separated fields of urlvalue in a task setting, which must parse as XML.
        /// </summary>
        private static string[] UrlValue(string setting)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(setting);
            return ((XmlElement)doc.SelectSingleNode("/tasksetting/url")).GetAttribute("urlvalue").Split(' ');
        }

        private string Chinese(string sitename, string keywords = "apple", string province = "")
        {
            return service.GetSearchUrl(sitename, keywords, "", province, "", "", false);
        }

        [Fact]
        public void GetSearchUrlGivesTheChineseBuildersTaskSetting()
        {
            string[] urlvalue = UrlValue(Chinese("中国农业网", "苹果", "山东"));

            Assert.Equal("http://www.agronet.com.cn/company/List?page=[分页变量]&objCateID=0&city=0&areaID=%c9%bd%b6%ab&workingType=0&vipRoleLevelID=-1&q=%e8%8b%b9%e6%9e%9c", urlvalue[0]);
            Assert.Equal("中国农业网_搜索任务", urlvalue[2]);
            Assert.Equal("", Chinese("无名网"));
        }

        [Fact]
        public void GetSearchUrlForEnglistGivesTheEnglishBuildersTaskSetting()
        {
            string[] urlvalue = UrlValue(service.GetSearchUrlForEnglist("Alibaba", "pump", "", "China", "", false));

            Assert.Equal("http://www.alibaba.com/suppliers/pump/China--------------------------/[分页变量].html", urlvalue[0]);
            Assert.Equal("Alibaba_搜索任务", urlvalue[2]);
            Assert.Equal("", service.GetSearchUrlForEnglist("alibaba", "pump", "", "China", "", false));
            Assert.Equal("", service.GetSearchUrlForEnglist("中国农业网", "pump", "", "China", "", false));
        }

        [Fact]
        public void TheFirstMatchingKeyWins()
        {
            Assert.Equal("中国供应商_搜索任务", UrlValue(Chinese("中国供应商商机网"))[2]);
            Assert.Equal("商机网_搜索任务", UrlValue(Chinese("某商机网"))[2]);
            Assert.Equal("中国化工网_搜索任务", UrlValue(Chinese("中国化工网化工设备"))[2]);
            Assert.Equal("化工设备网_搜索任务", UrlValue(Chinese("某化工设备网"))[2]);
            Assert.Equal("", Chinese("51job"));
        }

        [Fact]
        public void BaFangZiYuanWangEncodesTheProvinceInGbk()
        {
            Assert.Contains("ts%b1%b1%be%a9cgi0q", UrlValue(Chinese("八方资源", "apple", "北京"))[0]);
        }

        [Fact]
        public void ZhongHuaDaHuangYeHasAddressTagAndLabelOnly()
        {
            string[] urlvalue = UrlValue(Chinese("中华大黄页"));

            Assert.Equal(3, urlvalue.Length);
            Assert.EndsWith("page=[分页变量]", urlvalue[0]);
        }

        [Fact]
        public void ZhongGuoJianCaiWangClearsAnEmptyKeyword()
        {
            Assert.StartsWith("http://search.bmlink.com/company/?keywords=&start=", UrlValue(Chinese("中国建材网", ""))[0]);
        }

        [Fact]
        public void ZhongHuaYingCaiWangDropsTheLocationWithAnEmptyProvince()
        {
            string address = UrlValue(Chinese("中华英才网"))[0];

            Assert.Contains("urlKey=&companyTypeIDList=", address);
            Assert.Contains("urlKey=&myLocIDList=010101&", UrlValue(Chinese("中华英才网", "apple", "010101"))[0]);
        }
    }
}
