/*
 * Holds a serializable set of rule settings: a name, several flags, one integer and many strings,
 * most of them in pairs ending qian and hou, with a second set whose names carry a b_ prefix. Each
 * field sits behind a get/set property with no validation, and no member of Rule reads or relates
 * the values, so any link between them lies with the code that uses the object. Rules built in
 * code get the field initializers. Restored rules get the stream's values, with type defaults for
 * absent OptionalField members.
 */
using System;
using System.Runtime.Serialization;

namespace nongyecaiji
{
    /// <summary>
    /// Serialization keys on private field names, not on property names or declaration order.
    /// Renaming a field therefore makes earlier saved rules unreadable or drops that value, while
    /// renaming a property or moving a declaration changes nothing in stored data.
    /// </summary>
    [Serializable]
    public class Rule
    {
        /// <summary>
        /// Every field from here through b_lianxiareahou, plus completedtype and the four zhiwu
        /// strings, lacks OptionalField, so a stream must contain each of them to be read back.
        /// isutf8 itself starts false.
        /// </summary>
        private bool isutf8 = false;

        /// <summary>
        /// Every string in this block ending in qian has a partner with the same stem ending in
        /// hou. All of them start empty, so a new Rule returns null from these properties only if a
        /// caller stores null.
        /// </summary>
        private string jianjieqian = "";
        private string jianjiehou = "";
        private string lianxirenqian = "";
        private string lianxirenhou = "";
        private string dianhuaqian = "";
        private string dianhuahou = "";
        /// <summary>
        /// lianxiareaqian is declared apart from its partner lianxiareahou below; the split has no
        /// effect, since neither construction nor serialization depends on field order.
        /// </summary>
        private string lianxiareaqian = "";
        private string shoujiqian = "";
        private string shoujihou = "";
        private string chuanzhenqian = "";
        private string chuanzhenhou = "";
        private string youxiangqian = "";
        private string youxianghou = "";
        private string lianxiareahou = "";
        private string dizhiqian = "";
        private string dizhihou = "";
        private string renshuqian = "";
        private string renshuhou = "";
        private string mingchengqian = "";
        /// <summary>
        /// mingchengqian and mingchenghou, like every pair, can be set one without the other;
        /// nothing ties the two halves together.
        /// </summary>
        private string mingchenghou = "";
        private string zhuyingchanpinqian = "";
        private string qiyeleixingqian = "";
        private string zhucezibenqian = "";
        private string chenglishijianqian = "";
        private string jingyingdidianqian = "";
        private string jinkoueqian = "";
        private string wangzhiqian = "";
        private string zhuyinghangyeqian = "";
        private string jingyingmoshiqian = "";
        private string zhucediqian = "";
        private string farendaibiaoqian = "";
        /// <summary>
        /// yuangongrenshuqian and yuangongrenshuhou are the one pair in this block with no b_
        /// counterpart, so code that handles both sets by mirroring names must treat this pair
        /// separately.
        /// </summary>
        private string yuangongrenshuqian = "";
        private string zhuyingchanpinhou = "";
        private string qiyeleixinghou = "";
        private string zhucezibenhou = "";
        private string chenglishijianhou = "";
        private string jingyingdidianhou = "";
        private string jinkouehou = "";
        private string zhuyinghangyehou = "";
        private string jingyingmoshihou = "";
        private string zhucedihou = "";
        private string wangzhihou = "";
        private string farendaibiaohou = "";
        private string yuangongrenshuhou = "";
        private string zipqian = "";
        private string ziphou = "";
        /// <summary>
        /// xiangxibiaoshi and lianxibiaoshi are single strings without a qian/hou partner; each has
        /// a b_ twin further down.
        /// </summary>
        private string xiangxibiaoshi = "";
        private string lianxibiaoshi = "";

        /// <summary>
        /// issurplus and usesurplusidentity are separate fields: setting one never changes the
        /// other, and nothing here requires the string to be filled when the flag is true.
        /// </summary>
        private bool issurplus = false;
        /// <summary>
        /// rulename starts empty and is not checked for content or uniqueness.
        /// </summary>
        private string rulename = "";

        /// <summary>
        /// The four tuiduan and tuiduanyuan strings each have a b_ twin declared alongside them,
        /// and they start empty like the rest.
        /// </summary>
        private string xiangxituiduan = "";
        private string lianxituiduan = "";

        private string b_xiangxituiduan = "";
        private string b_lianxituiduan = "";

        private string xiangxituiduanyuan = "";
        private string lianxituiduanyuan = "";

        private string b_xiangxituiduanyuan = "";
        private string b_lianxituiduanyuan = "";

        /// <summary>
        /// beiyongwaixian is the only bool without OptionalField that starts true, so a new Rule
        /// has it set while isutf8 and issurplus start false.
        /// </summary>
        private bool beiyongwaixian = true;

        private string usesurplusidentity = "";

        /// <summary>
        /// Every b_ field in the class repeats an unprefixed field's name with the same type and
        /// initial value. The reverse does not hold: the yuangongrenshu pair, issurplus,
        /// usesurplusidentity, rulename, isutf8, beiyongwaixian, completedtype, getemailfromdetail
        /// and ischina have no b_ twin.
        /// </summary>
        private string b_xiangxibiaoshi = "";
        private string b_lianxibiaoshi = "";

        private string b_mingchengqian = "";
        private string b_mingchenghou = "";

        private string b_jianjieqian = "";
        private string b_jianjiehou = "";

        private string b_qiyeleixingqian = "";
        private string b_qiyeleixinghou = "";

        private string b_zhuyingchanpinqian = "";
        private string b_zhuyingchanpinhou = "";

        private string b_zhuyinghangyeqian = "";
        private string b_zhuyinghangyehou = "";

        private string b_jingyingdidianqian = "";
        private string b_jingyingdidianhou = "";

        private string b_zhucediqian = "";
        private string b_zhucedihou = "";

        private string b_zhucezibenqian = "";
        private string b_zhucezibenhou = "";

        private string b_renshuqian = "";
        private string b_renshuhou = "";

        private string b_farendaibiaoqian = "";
        private string b_farendaibiaohou = "";

        /// <summary>
        /// b_jinkoueqian's partner b_jinkouehou is declared between b_dizhiqian and b_dizhihou; as
        /// with the other split pairs, the order has no effect.
        /// </summary>
        private string b_jinkoueqian = "";

        private string b_jingyingmoshiqian = "";
        private string b_jingyingmoshihou = "";

        private string b_chenglishijianqian = "";
        private string b_chenglishijianhou = "";

        private string b_zipqian = "";
        private string b_ziphou = "";

        private string b_wangzhiqian = "";
        private string b_wangzhihou = "";

        private string b_dizhiqian = "";
        private string b_jinkouehou = "";
        private string b_dizhihou = "";

        private string b_shoujiqian = "";
        private string b_shoujihou = "";

        private string b_youxiangqian = "";
        private string b_youxianghou = "";

        private string b_dianhuaqian = "";
        private string b_dianhuahou = "";

        private string b_chuanzhenqian = "";
        private string b_chuanzhenhou = "";

        private string b_lianxirenqian = "";
        private string b_lianxirenhou = "";

        private string b_lianxiareaqian = "";
        private string b_lianxiareahou = "";

        /// <summary>
        /// When an older stream lacks isneiqu it is left false, which here matches its initializer,
        /// so new and restored rules agree.
        /// </summary>
        [OptionalField]
        private bool isneiqu = false;

        /// <summary>
        /// completedtype starts at 1; the setter takes any int, including 0 or negatives, with no
        /// range check.
        /// </summary>
        private int completedtype = 1;

        /// <summary>
        /// The zhiwu strings sit among OptionalField members but are not marked themselves, so a
        /// stream lacking them cannot be read.
        /// </summary>
        private string zhiwuqian = "";
        private string zhiwuhou = "";
        private string b_zhiwuqian = "";
        private string b_zhiwuhou = "";

        /// <summary>
        /// b_isneiqu, like isneiqu, falls back to false when an older stream lacks it.
        /// </summary>
        [OptionalField]
        private bool b_isneiqu = false;

        /// <summary>
        /// getemailfromdetail is false both for new rules and for streams that do not contain it.
        /// </summary>
        [OptionalField]
        private bool getemailfromdetail = false;

        // 增加中国和极速区域的开关和内容
        [OptionalField]
        private bool ischina = true;
        /// <summary>
        /// An older stream without these OptionalField strings leaves them null, because
        /// deserialization runs no field initializers. For example, a new Rule gives
        /// Countryqian.Length == 0, while a restored rule lacking the field throws
        /// NullReferenceException there.
        /// </summary>
        [OptionalField]
        private string countryqian = "";
        [OptionalField]
        private string countryhou = "";
        [OptionalField]
        private string provinceqian = "";
        [OptionalField]
        private string provincehou = "";
        [OptionalField]
        private string cityqian = "";
        [OptionalField]
        private string cityhou = "";

        /// <summary>
        /// The b_ country, province and city strings follow the same rule: empty when new, null
        /// when restored from a stream that lacks them.
        /// </summary>
        [OptionalField]
        private string b_countryqian = "";
        [OptionalField]
        private string b_countryhou = "";
        [OptionalField]
        private string b_provinceqian = "";
        [OptionalField]
        private string b_provincehou = "";
        [OptionalField]
        private string b_cityqian = "";
        [OptionalField]
        private string b_cityhou = "";

        /// <summary>
        /// n_x_front, n_x_back, n_l_front and n_l_back end in front/back instead of qian/hou. All
        /// four are OptionalField strings with the same null-on-absent behaviour.
        /// </summary>
        [OptionalField]
        private string n_x_front = "";
        [OptionalField]
        private string n_x_back = "";
        [OptionalField]
        private string n_l_front = "";
        [OptionalField]
        private string n_l_back = "";

        /// <summary>
        /// The b_n_ strings mirror the n_ ones and likewise come back null from a stream that does
        /// not hold them.
        /// </summary>
        [OptionalField]
        private string b_n_x_front = "";
        [OptionalField]
        private string b_n_x_back = "";
        [OptionalField]
        private string b_n_l_front = "";
        [OptionalField]
        private string b_n_l_back = "";


        /// <summary>
        /// Returns b_isneiqu as stored; setting it leaves isneiqu untouched, since the two flags
        /// are independent fields.
        /// </summary>
        public bool B_isneiqu
        {
            get { return b_isneiqu; }
            set { b_isneiqu = value; }
        }

        /// <summary>
        /// The n_ properties return the field as is, so they can return null after older data is
        /// restored even though a new Rule yields empty strings.
        /// </summary>
        public string N_x_front
        {
            get { return n_x_front; }
            set { n_x_front = value; }
        }
        public string N_x_back
        {
            get { return n_x_back; }
            set { n_x_back = value; }
        }
        public string N_l_front
        {
            get { return n_l_front; }
            set { n_l_front = value; }
        }
        public string N_l_back
        {
            get { return n_l_back; }
            set { n_l_back = value; }
        }
        /// <summary>
        /// The b_n_ properties behave like the n_ ones but are stored separately from them.
        /// </summary>
        public string B_n_x_front
        {
            get { return b_n_x_front; }
            set { b_n_x_front = value; }
        }
        public string B_n_x_back
        {
            get { return b_n_x_back; }
            set { b_n_x_back = value; }
        }
        public string B_n_l_front
        {
            get { return b_n_l_front; }
            set { b_n_l_front = value; }
        }
        public string B_n_l_back
        {
            get { return b_n_l_back; }
            set { b_n_l_back = value; }
        }

        /// <summary>
        /// Isneiqu and B_isneiqu share no storage, so a caller that wants both sets in step must
        /// set each one.
        /// </summary>
        public bool Isneiqu
        {
            get { return isneiqu; }
            set { isneiqu = value; }
        }

        /// <summary>
        /// Getemailfromdetail is a plain flag that nothing inside Rule acts on.
        /// </summary>
        public bool Getemailfromdetail
        {
            get { return getemailfromdetail; }
            set { getemailfromdetail = value; }
        }

        /// <summary>
        /// ischina is initialized to true, yet a rule restored from a stream that lacks it reads
        /// false, because the OptionalField default for bool replaces the initializer.
        /// </summary>
        public bool Ischina
        {
            get { return ischina; }
            set { ischina = value; }
        }

        /// <summary>
        /// The country, province and city properties return their fields unchanged, with no
        /// trimming and no conversion of null to empty.
        /// </summary>
        public string Countryqian
        {
            get { return countryqian; }
            set { countryqian = value; }
        }

        public string Countryhou
        {
            get { return countryhou; }
            set { countryhou = value; }
        }

        public string Provinceqian
        {
            get { return provinceqian; }
            set { provinceqian = value; }
        }

        public string Provincehou
        {
            get { return provincehou; }
            set { provincehou = value; }
        }

        public string Cityqian
        {
            get { return cityqian; }
            set { cityqian = value; }
        }

        public string Cityhou
        {
            get { return cityhou; }
            set { cityhou = value; }
        }

        /// <summary>
        /// The b_ country, province and city properties mirror those above and write only the b_
        /// fields.
        /// </summary>
        public string B_countryqian
        {
            get { return b_countryqian; }
            set { b_countryqian = value; }
        }

        public string B_countryhou
        {
            get { return b_countryhou; }
            set { b_countryhou = value; }
        }

        public string B_provinceqian
        {
            get { return b_provinceqian; }
            set { b_provinceqian = value; }
        }

        public string B_provincehou
        {
            get { return b_provincehou; }
            set { b_provincehou = value; }
        }

        public string B_cityqian
        {
            get { return b_cityqian; }
            set { b_cityqian = value; }
        }

        public string B_cityhou
        {
            get { return b_cityhou; }
            set { b_cityhou = value; }
        }
        /// <summary>
        /// The zhiwu properties pass values straight through; a stored null is kept and serialized
        /// as null.
        /// </summary>
        public string Zhiwuqian
        {
            get { return zhiwuqian; }
            set { zhiwuqian = value; }
        }

        public string Zhiwuhou
        {
            get { return zhiwuhou; }
            set { zhiwuhou = value; }
        }

        public string B_zhiwuqian
        {
            get { return b_zhiwuqian; }
            set { b_zhiwuqian = value; }
        }

        public string B_zhiwuhou
        {
            get { return b_zhiwuhou; }
            set { b_zhiwuhou = value; }
        }

        /// <summary>
        /// The tuiduan properties accept any string, including null or empty; nothing here parses
        /// or validates them.
        /// </summary>
        public string Xiangxituiduan
        {
            get { return xiangxituiduan; }
            set { xiangxituiduan = value; }
        }

        public string Lianxituiduan
        {
            get { return lianxituiduan; }
            set { lianxituiduan = value; }
        }

        /// <summary>
        /// B_xiangxituiduan and B_lianxituiduan do not fall back to the unprefixed values when
        /// empty or null; each getter returns only its own field.
        /// </summary>
        public string B_xiangxituiduan
        {
            get { return b_xiangxituiduan; }
            set { b_xiangxituiduan = value; }
        }

        public string B_lianxituiduan
        {
            get { return b_lianxituiduan; }
            set { b_lianxituiduan = value; }
        }

        /// <summary>
        /// The yuan variants are independent of the plain tuiduan ones, so setting Xiangxituiduan
        /// does not update Xiangxituiduanyuan.
        /// </summary>
        public string Xiangxituiduanyuan
        {
            get { return xiangxituiduanyuan; }
            set { xiangxituiduanyuan = value; }
        }

        public string Lianxituiduanyuan
        {
            get { return lianxituiduanyuan; }
            set { lianxituiduanyuan = value; }
        }

        public string B_xiangxituiduanyuan
        {
            get { return b_xiangxituiduanyuan; }
            set { b_xiangxituiduanyuan = value; }
        }

        public string B_lianxituiduanyuan
        {
            get { return b_lianxituiduanyuan; }
            set { b_lianxituiduanyuan = value; }
        }

        /// <summary>
        /// Beiyongwaixian reads true for a new Rule until a caller clears it.
        /// </summary>
        public bool Beiyongwaixian
        {
            get { return beiyongwaixian; }
            set { beiyongwaixian = value; }
        }

        /// <summary>
        /// The unprefixed qian/hou properties follow, one getter and setter per field, and each
        /// writes only its own field.
        /// </summary>
        public string Jianjieqian
        {
            get { return jianjieqian; }
            set { jianjieqian = value; }
        }

        public string Jianjiehou
        {
            get { return jianjiehou; }
            set { jianjiehou = value; }
        }

        public string Lianxirenqian
        {
            get { return lianxirenqian; }
            set { lianxirenqian = value; }
        }

        public string Lianxirenhou
        {
            get { return lianxirenhou; }
            set { lianxirenhou = value; }
        }

        public string Dianhuaqian
        {
            get { return dianhuaqian; }
            set { dianhuaqian = value; }
        }

        public string Dianhuahou
        {
            get { return dianhuahou; }
            set { dianhuahou = value; }
        }

        /// <summary>
        /// Lianxiareaqian's partner property Lianxiareahou sits further down, after Youxianghou,
        /// matching the field layout.
        /// </summary>
        public string Lianxiareaqian
        {
            get { return lianxiareaqian; }
            set { lianxiareaqian = value; }
        }

        public string Shoujiqian
        {
            get { return shoujiqian; }
            set { shoujiqian = value; }
        }

        public string Shoujihou
        {
            get { return shoujihou; }
            set { shoujihou = value; }
        }

        public string Chuanzhenqian
        {
            get { return chuanzhenqian; }
            set { chuanzhenqian = value; }
        }

        public string Chuanzhenhou
        {
            get { return chuanzhenhou; }
            set { chuanzhenhou = value; }
        }

        public string Youxiangqian
        {
            get { return youxiangqian; }
            set { youxiangqian = value; }
        }

        public string Youxianghou
        {
            get { return youxianghou; }
            set { youxianghou = value; }
        }

        public string Lianxiareahou
        {
            get { return lianxiareahou; }
            set { lianxiareahou = value; }
        }

        public string Dizhiqian
        {
            get { return dizhiqian; }
            set { dizhiqian = value; }
        }

        public string Dizhihou
        {
            get { return dizhihou; }
            set { dizhihou = value; }
        }

        public string Renshuqian
        {
            get { return renshuqian; }
            set { renshuqian = value; }
        }

        public string Renshuhou
        {
            get { return renshuhou; }
            set { renshuhou = value; }
        }

        public string Mingchengqian
        {
            get { return mingchengqian; }
            set { mingchengqian = value; }
        }

        public string Mingchenghou
        {
            get { return mingchenghou; }
            set { mingchenghou = value; }
        }

        public string Zhuyingchanpinqian
        {
            get { return zhuyingchanpinqian; }
            set { zhuyingchanpinqian = value; }
        }

        public string Qiyeleixingqian
        {
            get { return qiyeleixingqian; }
            set { qiyeleixingqian = value; }
        }

        public string Zhucezibenqian
        {
            get { return zhucezibenqian; }
            set { zhucezibenqian = value; }
        }

        public string Chenglishijianqian
        {
            get { return chenglishijianqian; }
            set { chenglishijianqian = value; }
        }

        public string Jingyingdidianqian
        {
            get { return jingyingdidianqian; }
            set { jingyingdidianqian = value; }
        }

        public string Jinkoueqian
        {
            get { return jinkoueqian; }
            set { jinkoueqian = value; }
        }

        public string Wangzhiqian
        {
            get { return wangzhiqian; }
            set { wangzhiqian = value; }
        }

        public string Zhuyinghangyeqian
        {
            get { return zhuyinghangyeqian; }
            set { zhuyinghangyeqian = value; }
        }

        public string Jingyingmoshiqian
        {
            get { return jingyingmoshiqian; }
            set { jingyingmoshiqian = value; }
        }

        public string Zhucediqian
        {
            get { return zhucediqian; }
            set { zhucediqian = value; }
        }

        public string Farendaibiaoqian
        {
            get { return farendaibiaoqian; }
            set { farendaibiaoqian = value; }
        }

        /// <summary>
        /// Yuangongrenshuqian and Yuangongrenshuhou have no B_ properties, matching their lack of
        /// b_ fields.
        /// </summary>
        public string Yuangongrenshuqian
        {
            get { return yuangongrenshuqian; }
            set { yuangongrenshuqian = value; }
        }

        public string Zhuyingchanpinhou
        {
            get { return zhuyingchanpinhou; }
            set { zhuyingchanpinhou = value; }
        }

        public string Qiyeleixinghou
        {
            get { return qiyeleixinghou; }
            set { qiyeleixinghou = value; }
        }

        public string Zhucezibenhou
        {
            get { return zhucezibenhou; }
            set { zhucezibenhou = value; }
        }

        public string Chenglishijianhou
        {
            get { return chenglishijianhou; }
            set { chenglishijianhou = value; }
        }

        public string Jingyingdidianhou
        {
            get { return jingyingdidianhou; }
            set { jingyingdidianhou = value; }
        }

        public string Jinkouehou
        {
            get { return jinkouehou; }
            set { jinkouehou = value; }
        }

        public string Wangzhihou
        {
            get { return wangzhihou; }
            set { wangzhihou = value; }
        }

        public string Zhuyinghangyehou
        {
            get { return zhuyinghangyehou; }
            set { zhuyinghangyehou = value; }
        }

        public string Jingyingmoshihou
        {
            get { return jingyingmoshihou; }
            set { jingyingmoshihou = value; }
        }

        public string Zhucedihou
        {
            get { return zhucedihou; }
            set { zhucedihou = value; }
        }

        public string Farendaibiaohou
        {
            get { return farendaibiaohou; }
            set { farendaibiaohou = value; }
        }

        public string Yuangongrenshuhou
        {
            get { return yuangongrenshuhou; }
            set { yuangongrenshuhou = value; }
        }

        public string Zipqian
        {
            get { return zipqian; }
            set { zipqian = value; }
        }

        public string Ziphou
        {
            get { return ziphou; }
            set { ziphou = value; }
        }

        /// <summary>
        /// Xiangxibiaoshi and Lianxibiaoshi hold single values, not pairs, and are independent of
        /// their B_ versions.
        /// </summary>
        public string Xiangxibiaoshi
        {
            get { return xiangxibiaoshi; }
            set { xiangxibiaoshi = value; }
        }

        public string Lianxibiaoshi
        {
            get { return lianxibiaoshi; }
            set { lianxibiaoshi = value; }
        }

        /// <summary>
        /// Isutf8 is only a stored flag; Rule itself does no encoding or decoding based on it.
        /// </summary>
        public bool Isutf8
        {
            get
            {
                return isutf8;
            }
            set
            {
                isutf8 = value;
            }
        }

        /// <summary>
        /// Rulename accepts any string, including null or a name another rule already uses.
        /// </summary>
        public string Rulename
        {
            get { return rulename; }
            set { rulename = value; }
        }

        /// <summary>
        /// Issurplus and Usesurplusidentity can be set in either order, since neither setter reads
        /// the other field.
        /// </summary>
        public bool Issurplus
        {
            get { return issurplus; }
            set { issurplus = value; }
        }

        public string Usesurplusidentity
        {
            get { return usesurplusidentity; }
            set { usesurplusidentity = value; }
        }

        /// <summary>
        /// The B_ properties mirror the unprefixed ones one for one and write only b_ fields, so
        /// filling the unprefixed set leaves this set empty.
        /// </summary>
        public string B_xiangxibiaoshi
        {
            get { return b_xiangxibiaoshi; }
            set { b_xiangxibiaoshi = value; }
        }

        public string B_lianxibiaoshi
        {
            get { return b_lianxibiaoshi; }
            set { b_lianxibiaoshi = value; }
        }

        /// <summary>
        /// B_mingchengqian and B_mingchenghou are stored apart from Mingchengqian and Mingchenghou,
        /// so reading one set never falls back to the other when it is empty.
        /// </summary>
        public string B_mingchengqian
        {
            get { return b_mingchengqian; }
            set { b_mingchengqian = value; }
        }

        public string B_mingchenghou
        {
            get { return b_mingchenghou; }
            set { b_mingchenghou = value; }
        }

        public string B_jianjieqian
        {
            get { return b_jianjieqian; }
            set { b_jianjieqian = value; }
        }

        public string B_jianjiehou
        {
            get { return b_jianjiehou; }
            set { b_jianjiehou = value; }
        }

        public string B_qiyeleixingqian
        {
            get { return b_qiyeleixingqian; }
            set { b_qiyeleixingqian = value; }
        }

        public string B_qiyeleixinghou
        {
            get { return b_qiyeleixinghou; }
            set { b_qiyeleixinghou = value; }
        }

        public string B_zhuyingchanpinqian
        {
            get { return b_zhuyingchanpinqian; }
            set { b_zhuyingchanpinqian = value; }
        }

        public string B_zhuyingchanpinhou
        {
            get { return b_zhuyingchanpinhou; }
            set { b_zhuyingchanpinhou = value; }
        }

        public string B_zhuyinghangyeqian
        {
            get { return b_zhuyinghangyeqian; }
            set { b_zhuyinghangyeqian = value; }
        }

        public string B_zhuyinghangyehou
        {
            get { return b_zhuyinghangyehou; }
            set { b_zhuyinghangyehou = value; }
        }

        public string B_jingyingdidianqian
        {
            get { return b_jingyingdidianqian; }
            set { b_jingyingdidianqian = value; }
        }

        public string B_jingyingdidianhou
        {
            get { return b_jingyingdidianhou; }
            set { b_jingyingdidianhou = value; }
        }

        public string B_zhucediqian
        {
            get { return b_zhucediqian; }
            set { b_zhucediqian = value; }
        }

        public string B_zhucedihou
        {
            get { return b_zhucedihou; }
            set { b_zhucedihou = value; }
        }

        public string B_zhucezibenqian
        {
            get { return b_zhucezibenqian; }
            set { b_zhucezibenqian = value; }
        }

        public string B_zhucezibenhou
        {
            get { return b_zhucezibenhou; }
            set { b_zhucezibenhou = value; }
        }

        public string B_renshuqian
        {
            get { return b_renshuqian; }
            set { b_renshuqian = value; }
        }

        public string B_renshuhou
        {
            get { return b_renshuhou; }
            set { b_renshuhou = value; }
        }

        public string B_farendaibiaoqian
        {
            get { return b_farendaibiaoqian; }
            set { b_farendaibiaoqian = value; }
        }

        public string B_farendaibiaohou
        {
            get { return b_farendaibiaohou; }
            set { b_farendaibiaohou = value; }
        }

        /// <summary>
        /// B_jinkoueqian and B_jinkouehou form an ordinary pair, even though their fields are
        /// declared apart.
        /// </summary>
        public string B_jinkoueqian
        {
            get { return b_jinkoueqian; }
            set { b_jinkoueqian = value; }
        }

        public string B_jinkouehou
        {
            get { return b_jinkouehou; }
            set { b_jinkouehou = value; }
        }

        public string B_jingyingmoshiqian
        {
            get { return b_jingyingmoshiqian; }
            set { b_jingyingmoshiqian = value; }
        }

        public string B_jingyingmoshihou
        {
            get { return b_jingyingmoshihou; }
            set { b_jingyingmoshihou = value; }
        }

        public string B_chenglishijianqian
        {
            get { return b_chenglishijianqian; }
            set { b_chenglishijianqian = value; }
        }

        public string B_chenglishijianhou
        {
            get { return b_chenglishijianhou; }
            set { b_chenglishijianhou = value; }
        }

        public string B_zipqian
        {
            get { return b_zipqian; }
            set { b_zipqian = value; }
        }

        public string B_ziphou
        {
            get { return b_ziphou; }
            set { b_ziphou = value; }
        }

        public string B_wangzhiqian
        {
            get { return b_wangzhiqian; }
            set { b_wangzhiqian = value; }
        }

        public string B_wangzhihou
        {
            get { return b_wangzhihou; }
            set { b_wangzhihou = value; }
        }

        public string B_dizhiqian
        {
            get { return b_dizhiqian; }
            set { b_dizhiqian = value; }
        }

        public string B_dizhihou
        {
            get { return b_dizhihou; }
            set { b_dizhihou = value; }
        }

        public string B_shoujiqian
        {
            get { return b_shoujiqian; }
            set { b_shoujiqian = value; }
        }

        public string B_shoujihou
        {
            get { return b_shoujihou; }
            set { b_shoujihou = value; }
        }

        public string B_youxiangqian
        {
            get { return b_youxiangqian; }
            set { b_youxiangqian = value; }
        }

        public string B_youxianghou
        {
            get { return b_youxianghou; }
            set { b_youxianghou = value; }
        }

        public string B_dianhuaqian
        {
            get { return b_dianhuaqian; }
            set { b_dianhuaqian = value; }
        }

        public string B_dianhuahou
        {
            get { return b_dianhuahou; }
            set { b_dianhuahou = value; }
        }

        public string B_chuanzhenqian
        {
            get { return b_chuanzhenqian; }
            set { b_chuanzhenqian = value; }
        }

        public string B_chuanzhenhou
        {
            get { return b_chuanzhenhou; }
            set { b_chuanzhenhou = value; }
        }

        public string B_lianxirenqian
        {
            get { return b_lianxirenqian; }
            set { b_lianxirenqian = value; }
        }

        public string B_lianxirenhou
        {
            get { return b_lianxirenhou; }
            set { b_lianxirenhou = value; }
        }

        /// <summary>
        /// B_lianxiareaqian and B_lianxiareahou close the b_ pairs; like all of them, they start
        /// empty and are not null on a new Rule.
        /// </summary>
        public string B_lianxiareaqian
        {
            get { return b_lianxiareaqian; }
            set { b_lianxiareaqian = value; }
        }

        public string B_lianxiareahou
        {
            get { return b_lianxiareahou; }
            set { b_lianxiareahou = value; }
        }

        /// <summary>
        /// Returns 1 for a new Rule; a restored rule carries the saved value, since the field must
        /// be present in the stream.
        /// </summary>
        public int Completedtype
        {
            get { return completedtype; }
            set { completedtype = value; }
        }

        /// <summary>
        /// Leaves every field at its initializer. Deserialization does not call this constructor,
        /// so the initializers apply only to rules created in code.
        /// </summary>
        public Rule()
        {
        }

        /// <summary>
        /// Runs mirimexapplib.Startup once, before the first instance or static access. If it
        /// throws, the runtime raises TypeInitializationException and Rule cannot be used for the
        /// life of the app domain.
        /// </summary>
        static Rule()
        {
            mirimexapplib.Startup();
        }
    }
}
