/*
 * Picks a site-specific search-task builder from a site display name and passes the caller's
 * search parameters to it unchanged. There are two parallel chains. The English one passes a
 * country and calls builders through IGetUrlForEnglist, and the Chinese one passes a province and
 * city through IGetUrl. Routing rests entirely on ordered substring tests, so reordering branches
 * can change which builder a name reaches. The builder's string is returned as is. Nothing here
 * catches exceptions, so anything a builder throws reaches the caller, such as the GetUrlException
 * raised by DianLiChanPinWang.
 */
using System;
using System.Linq;

namespace PelviNia
{
    /// <summary>
    /// Maps a portal's display name to the builder for that portal and returns the builder's XML
    /// task description. Each call creates a new builder, so no state is carried from one search to
    /// the next.
    /// </summary>
    public class Service2
    {
        /// <summary>
        /// The class has no fields, so construction sets nothing up, and one instance can serve any
        /// number of lookups, each depending only on its own arguments.
        /// </summary>
        public Service2()
        {
        }

        /// <summary>
        /// 获取搜索URL
        /// </summary>
        /// <param name="sitename">网站名称</param>
        /// <param name="keywords">关键字</param>
        /// <param name="categoryidvalue">类别ID的值</param>
        /// <param name="country">国家</param>
        /// <param name="biztype">公司类型</param>
        /// <param name="memberlevel">是否收费会员</param>
        /// <returns></returns>
        public string GetSearchUrlForEnglist(string sitename, string keywords, string categoryidvalue, string country, string biztype, bool memberlevel)
        {

            // The English-site chain matches substrings and is case-sensitive. That is why several
            // spellings are listed, and a spelling not listed here (for example "alibaba") falls
            // through to the empty result. A null sitename throws before any branch is tried.
            if (sitename.Contains("Alibaba"))
            {
                // The English builders take a country where the Chinese ones take a province and
                // city, so they use a separate interface.
                IGetUrlForEnglist igeturl = new Alibaba();
                // Arguments are passed by position: country fills the third slot of the English
                // interface, where the Chinese interface has province and city. An empty sitename
                // contains none of the keys, so it skips every branch and gets the empty result.
                return igeturl.GetUrl(keywords, categoryidvalue, country, biztype, memberlevel);
            }
            else if (sitename.Contains("marketeo") || sitename.Contains("Marketeo"))
            {
                // Only the all-lower-case and capitalised spellings are tested. A name such as
                // "MARKETEO" skips this branch and, unless a later key matches, gets the empty
                // string.
                IGetUrlForEnglist igeturl = new Marketeo();
                // The builder's string is returned directly, with no check here that it is
                // non-empty or well-formed XML.
                return igeturl.GetUrl(keywords, categoryidvalue, country, biztype, memberlevel);
            }
            else if (sitename.Contains("ecplaza") || sitename.Contains("Ecplaza"))
            {
                // A name containing both a Marketeo spelling and an Ecplaza spelling stops at the
                // earlier branch and never reaches this builder.
                IGetUrlForEnglist igeturl = new Ecplaza();
                return igeturl.GetUrl(keywords, categoryidvalue, country, biztype, memberlevel);
            }
            else if (sitename.Contains("Ec21") || sitename.Contains("ec21") || sitename.Contains("EC21"))
            {
                // Three spellings are tested. Mixed forms such as "eC21" match none of them and
                // fall through to the empty result.
                IGetUrlForEnglist igeturl = new Ec21();
                return igeturl.GetUrl(keywords, categoryidvalue, country, biztype, memberlevel);
            }

            else
            {
                // An unknown site gives an empty string, not an exception. Callers must treat ""
                // as "no task" rather than as XML.
                return "";
            }
        }

        /// <summary>
        /// Maps a Chinese portal display name to its builder. The tests are ordered substring
        /// checks, so the first key found anywhere in the name wins. A name containing two keys
        /// goes to the earlier branch. When adding a site, either put its key before any shorter
        /// key it contains or make sure the key cannot appear inside another site's name.
        /// </summary>
        public string GetSearchUrl(string sitename, string keywords, string categoryidvalue, string province, string city, string biztype, bool memberlevel)
        {
            // Contains is ordinal and case-sensitive here, so the key must appear in the display
            // name exactly as written.
            if (sitename.Contains("阿里巴巴"))
            {
                // The Chinese keys are tested in source order and this one comes first, so any
                // name containing it goes to Albb even if another site's key also appears. A null
                // sitename throws at this first Contains call, as in the English chain.
                IGetUrl igeturl = new Albb();
                // Province and city go to their own parameters, and the other values are passed on
                // as received, with no defaulting or trimming done here.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("慧聪网"))
            {
                // This branch is reached only when the name lacks the key tested above, so a name
                // holding both keys is never handled by this builder.
                IGetUrl igeturl = new HCW();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("千禧网"))
            {
                // "千禧网" and the later "亿禧网" share two characters, but neither contains the other,
                // so their relative order does not change routing.
                IGetUrl igeturl = new QianXi();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("铭万网"))
            {
                IGetUrl igeturl = new MingWanWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国制造网"))
            {
                IGetUrl igeturl = new ZhongGuoZhiZaoWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("国际进出口贸易网"))
            {
                // The long key must appear whole. A shortened display name, for example one
                // without the trailing "网", matches no branch and gets the empty result.
                IGetUrl igeturl = new GuoJiJinChuKou();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("买麦网"))
            {
                IGetUrl igeturl = new MaiMaiWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("每日商务网"))
            {
                IGetUrl igeturl = new MeiRiShangWuWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("商品资源网"))
            {
                // "商品资源网" and the later "中国商品交易市场" share only "商品", so neither branch can capture
                // names meant for the other.
                IGetUrl igeturl = new ShangPinZiYuanWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("网上广交会"))
            {
                IGetUrl igeturl = new WangShangGuangJiaoHui();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国厂商网"))
            {
                IGetUrl igeturl = new ZhongGuoChangShangWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国电子企业网"))
            {
                // "中国电子企业网", "中国电子口岸" and "电子产品世界" overlap only in "电子", so none of them takes the
                // others' names.
                IGetUrl igeturl = new ZhongGuoDianZiQiYeWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国建材网"))
            {
                IGetUrl igeturl = new ZhongGuoJianCaiWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("500强"))
            {
                // This key is short and generic. Any display name containing it is routed here,
                // whatever else the name says.
                IGetUrl igeturl = new Intop500();
                // Worked case: a name such as "世界500强医药网" contains both "500强" and "医药网". This
                // branch comes first, so the name goes to Intop500 and never reaches YiYaoWang.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("亿禧网"))
            {
                IGetUrl igeturl = new YiXiWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("商集网"))
            {
                // "商集网" here and "商机网" further down differ only in the middle character and lead
                // to different builders, ShangJiWang and ShangJiWang2. Copying one key over the
                // other changes routing.
                IGetUrl igeturl = new ShangJiWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国家具网"))
            {
                // "中国家具网" and the later "中国家电网" diverge after "中国家", so each name needs its own
                // exact key.
                IGetUrl igeturl = new ZhongGuoJiaJuWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("一比多网"))
            {
                IGetUrl igeturl = new YiBiDuoWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("橙页网"))
            {
                IGetUrl igeturl = new ChengYeWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国注塑网"))
            {
                // "中国注塑网" does not contain "塑料", so names meant for the plastics-mould key further
                // down are not caught here.
                IGetUrl igeturl = new ZhongGuoZhuSuWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("全球五金网"))
            {
                IGetUrl igeturl = new QuanQiuWuJinWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国化工网"))
            {
                IGetUrl igeturl = new ZhongGuoHuaGongWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国供应商"))
            {
                // This check comes before the shorter "商机网" key. A name matching neither still
                // falls through to the later branches.
                IGetUrl igeturl = new ZhongGuoGongYingShang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("商机网"))
            {
                IGetUrl igeturl = new ShangJiWang2();
                // "商机网" does not occur in "商集网", so the earlier ShangJiWang branch never takes
                // these names. Only names with neither "中国供应商" nor any earlier key arrive here.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国纸网"))
            {
                IGetUrl igeturl = new ZhongGuoZhiWang();
                // No other key contains "中国纸网", so this builder gets only a name that literally
                // includes it and contains no earlier key.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国服装网"))
            {
                IGetUrl igeturl = new ZhongGuoFuZhuangWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国农业网"))
            {
                IGetUrl igeturl = new ZhongGuoNongYeWang();
                // "中国农业网" and the final key "农博网" share only "农", so each reaches its own builder.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("义乌中国小商品城"))
            {
                IGetUrl igeturl = new YiWuZhongGuoXiaoShangPinCheng();
                // The full eight-character key is required. A display name using a shorter form of
                // this market's name falls through to the empty result unless another key matches.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("食品商务网"))
            {
                IGetUrl igeturl = new ShiPinShangWuWang();
                // "食品商务网" is checked well before "中国食品网" and "中国食品机械网". None of the three contains
                // another, so the order does not affect names holding only one of them.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("我要仪器网"))
            {
                IGetUrl igeturl = new WoYaoYiQiWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("医药网"))
            {
                // This key is generic and matches any name ending in it. A more specific
                // pharmaceutical portal added later must be placed above this branch.
                IGetUrl igeturl = new YiYaoWang();
                // Worked case: "中国医药网" contains "医药网" and reaches YiYaoWang. A name built around
                // "制药设备" does not contain it and continues to that later branch.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国泵阀网"))
            {
                IGetUrl igeturl = new ZhongGuoBengFaWang();
                // "中国泵阀网" and the later "中国真空泵网" both contain "泵", but neither contains the other.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国纺织网"))
            {
                IGetUrl igeturl = new ZhongGuoFangZhiWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国塑料模具网"))
            {
                IGetUrl igeturl = new ZhongGuoSuLiaoMuJuWang();
                // "中国塑料模具网" is tested after "中国注塑网". The two share only "塑", so the order affects
                // neither.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("电力产品网"))
            {
                IGetUrl igeturl = new DianLiChanPinWang();
                // DianLiChanPinWang returns an XML tasksetting whose urlvalue is the search URL,
                // with its page placeholder left in and "&" written as "&amp;", then the
                // URL-encoded summary, then a label. For keywords "电缆", an empty category,
                // province "广东", an empty city, an empty biztype and memberlevel false, the
                // summary before encoding is "电缆__广东___False".
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国照明网"))
            {
                IGetUrl igeturl = new ZhongGuoZhaoMingWang();
                // "中国LED照明网"-style names do not contain "中国照明网", because "LED" sits between "中国"
                // and "照明网". Such names reach the later "中国LED" branch.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("环球资源内贸网"))
            {
                IGetUrl igeturl = new HuanQiuZiYuanNeiMaoWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中华工控网"))
            {
                IGetUrl igeturl = new ZhongHuaGongKongWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("数控机床网"))
            {
                IGetUrl igeturl = new ShuKongJiChuangWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("华衣网"))
            {
                IGetUrl igeturl = new HuaYiWang();
                // "华衣网" is tested after "中国服装网". The two keys share no characters, so a name
                // holding only one of them reaches its own builder.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }

            else if (sitename.Contains("中国企业信息网"))
            {
                IGetUrl igeturl = new ZhongGuoQiYeXinXiWang();
                // "中国企业信息网" and the earlier "中国电子企业网" both contain "企业" but not each other, so
                // their order does not matter for names with one key.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("生意宝"))
            {
                IGetUrl igeturl = new ShengYiBao();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("51Job"))
            {
                // The ASCII key is case-sensitive, so a lower-case spelling of the site name does
                // not reach this builder.
                IGetUrl igeturl = new _51Job();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("智通人才网"))
            {
                IGetUrl igeturl = new ZhiTongRenCaiWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("卓博网"))
            {
                IGetUrl igeturl = new ZhuoBoWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("万国商业网"))
            {
                IGetUrl igeturl = new WanGuoShangYeWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国商品交易市场"))
            {
                IGetUrl igeturl = new ZhongGuoShangPinJiaoYiShiChang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("一呼百应"))
            {
                IGetUrl igeturl = new YiHuBaiYing();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("八方资源"))
            {
                IGetUrl igeturl = new BaFangZiYuanWang();
                // Unlike most keys, this one has no trailing "网", so any name containing "八方资源"
                // matches whether or not a suffix follows.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国石材网"))
            {
                IGetUrl igeturl = new ZhongGuoShiCaiWang();
                // "中国石材网" and the later "中国石油物资" share only "中国石", so each key selects its own
                // builder.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("商易搜"))
            {
                IGetUrl igeturl = new ShangYiSou();
                // "商易搜" shares "商" with several keys above but contains none of them, so it is
                // reached only when no earlier key matched.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("东莞114黄页"))
            {
                IGetUrl igeturl = new DongGuan114HuangYe();
                // The key mixes ASCII digits with Chinese characters and must match exactly. A
                // name written with full-width digits does not contain "东莞114黄页".
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("广州在线"))
            {
                IGetUrl igeturl = new GuangZhouZaiXian();
                // "广州在线" and the later "中国涂料在线" both end in "在线", but neither contains the other.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国中小企业河南网"))
            {
                IGetUrl igeturl = new ZhongGuoZhongXiaoQiYeHeNanWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("湖北黄页网"))
            {
                IGetUrl igeturl = new HuBeiHuangYeWang();
                // Several keys contain "黄页": "东莞114黄页", this one, "中华大黄页" and the Hainan keys. A
                // name must include a full key, so the shared word alone routes nowhere.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("电子产品世界"))
            {
                IGetUrl igeturl = new DianZiChanPinShiJie();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国涂料在线"))
            {
                IGetUrl igeturl = new ZhongGuoTuLiaoZaiXian();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中煤网"))
            {
                IGetUrl igeturl = new ZhongMeiWang();
                // The three-character key matches any name that contains it, so a longer name that
                // includes "中煤网" also lands here.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国家电网"))
            {
                IGetUrl igeturl = new ZhongGuoJiaDianWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国电子口岸"))
            {
                IGetUrl igeturl = new ZhongGuoDianZiKouAn();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("海南黄页0"))
            {
                // The four keys differ only in the trailing digit, and each one selects its own
                // builder. A display name must carry the exact digit.
                IGetUrl igeturl = new HaiNanHuangYe0();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("海南黄页1"))
            {
                IGetUrl igeturl = new HaiNanHuangYe1();
                // Worked case: "海南黄页12" does not contain "海南黄页0", because "页" is followed by "1".
                // It does contain "海南黄页1", so two-digit suffixes starting with 1 reach
                // HaiNanHuangYe1.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("海南黄页2"))
            {
                IGetUrl igeturl = new HaiNanHuangYe2();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("海南黄页3"))
            {
                IGetUrl igeturl = new HaiNanHuangYe3();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国食用油网"))
            {
                IGetUrl igeturl = new ZhongGuoShiYongYouWang();
                // "中国食用油网" is tested before "中国食品网". Neither contains the other, so names with
                // only one of them are unaffected by the order.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国食品网"))
            {
                IGetUrl igeturl = new ZhongGuoShiPinWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国广告媒体"))
            {
                IGetUrl igeturl = new ZhongGuoGuangGaoMeiTiWang();
                // "中国广告媒体" and the later "中华广告网" differ at the second character, so only a name
                // containing both keys would be taken by this earlier branch.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("搜屋网上海站"))
            {
                IGetUrl igeturl = new SouWuWang();
                // The key includes the city-station suffix, so a name for another station of the
                // same site, such as one ending "北京站", does not match and gets the empty result
                // unless another key hits.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中华英才网"))
            {
                IGetUrl igeturl = new ZhongHuaYingCaiWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("58同城"))
            {
                IGetUrl igeturl = new _58BeiJingZhan();
                // Any name containing "58同城" goes to this one builder, whatever city the rest of
                // the name mentions. For example, "58同城上海站" also lands here.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中华广告网"))
            {
                IGetUrl igeturl = new ZhongHuaGuangGaoWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中华大黄页"))
            {
                IGetUrl igeturl = new ZhongHuaDaHuangYe();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国食品机械网"))
            {
                IGetUrl igeturl = new ZhongGuoShiPinJiXieWang();
                // "中国食品机械网" does not contain "中国食品网", because "机械" follows "食品". These names
                // therefore pass that earlier branch and arrive here.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("网易建筑"))
            {
                IGetUrl igeturl = new WangYiJianZhu();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国真空泵网"))
            {
                IGetUrl igeturl = new ZhongGuoZhenKongBengWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国铝业网"))
            {
                IGetUrl igeturl = new ZhongGuoLvYeWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国LED"))
            {
                IGetUrl igeturl = new ZhongGuoLEDZhaoMingWang();
                // Any name containing "中国LED" lands here, whatever product follows it. A
                // lower-case "led" does not match.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国箱包网"))
            {
                IGetUrl igeturl = new ZhongGuoXiangBaoWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国船舶设备"))
            {
                IGetUrl igeturl = new ZhongGuoChuanBoSheBeiWang();
                // The "中国…设备" keys here and below require the "中国" prefix, unlike "化工设备", "制药设备"
                // and "环保设备", which match without it.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国石油物资"))
            {
                IGetUrl igeturl = new ZhongGuoShiYouWuZiWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国物流设备"))
            {
                IGetUrl igeturl = new ZhongGuoWuLiuSheBeiWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("化工设备"))
            {
                // This generic key sits after the chemical portal key, so a name containing
                // "中国化工网" never reaches it. Any other name with this phrase lands here.
                IGetUrl igeturl = new HuaGongSheBeiWang();
                // Worked case: "中国化工设备网" does not contain "中国化工网", since "设备" breaks the sequence,
                // but it does contain "化工设备", so it reaches HuaGongSheBeiWang.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("制药设备"))
            {
                IGetUrl igeturl = new ZhiYaoSheBeiWang();
                // Worked case: "中国制药设备网" contains neither "医药网" nor "化工设备", nor any other earlier
                // key, so it ends here.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国电力设备"))
            {
                IGetUrl igeturl = new ZhongGuoDianLiSheBeiWang();
                // "中国电力设备" does not contain "电力产品网", so the earlier DianLiChanPinWang branch
                // leaves these names alone.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国冶金设备"))
            {
                IGetUrl igeturl = new ZhongGuoYeJinSheBeiWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("环保设备"))
            {
                // Checked before the water-treatment key. A name containing both phrases goes to
                // this builder.
                IGetUrl igeturl = new HuanBaoSheBeiWang();
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("中国水处理设备"))
            {
                IGetUrl igeturl = new ZhongGuoShuiChuLiSheBeiWang();
                // Worked case: "中国水处理设备网" lacks "环保设备" and every earlier key, so it arrives at
                // this builder.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else if (sitename.Contains("农博网"))
            {
                IGetUrl igeturl = new NongBoWang();
                // As the final branch, "农博网" is chosen only when every key above is absent from
                // the name. A site added after it is reached only when this key is absent too.
                return igeturl.GetUrl(keywords, categoryidvalue, province, city, biztype, memberlevel);
            }
            else
            {
                // An unmatched name returns "", as in the English chain, so callers must check for
                // the empty string.
                return "";
            }
        }
    }
}
