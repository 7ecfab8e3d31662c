// Writes rules/中国农业网.rule, the site setting for the stand-in site beside it, with the program's
// own classes: a Rule then a CompanyUrlRule, one after the other with BinaryFormatter.
// Run from this folder after a build:
//   MONO_PATH=../../nongyecaiji/bin/Debug/net48 csharp -r:nongyecaiji.exe make-rule.csx
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using nongyecaiji;

var rule = new Rule();
rule.Rulename = "中国农业网";
rule.Ischina = true;
rule.Mingchengqian = "<h1 class=\"name\">"; rule.Mingchenghou = "</h1>";
rule.Lianxirenqian = "<span class=\"contact\">"; rule.Lianxirenhou = "</span>";
rule.Dianhuaqian = "<span class=\"phone\">"; rule.Dianhuahou = "</span>";
rule.Shoujiqian = "<span class=\"mobile\">"; rule.Shoujihou = "</span>";
rule.Chuanzhenqian = "<span class=\"fax\">"; rule.Chuanzhenhou = "</span>";
rule.Youxiangqian = "<span class=\"email\">"; rule.Youxianghou = "</span>";
rule.Dizhiqian = "<span class=\"address\">"; rule.Dizhihou = "</span>";
rule.Zhuyingchanpinqian = "<span class=\"products\">"; rule.Zhuyingchanpinhou = "</span>";
rule.Provinceqian = "<span class=\"province\">"; rule.Provincehou = "</span>";
var urlrule = new CompanyUrlRule();
urlrule.Subidentity = "http://www.agronet.com.cn/company/Detail/";
urlrule.Suburlspliter = "\"";
urlrule.Gatherencoding = System.Text.Encoding.GetEncoding(936);
urlrule.Startnum = 1;
urlrule.Setp = 1;
Directory.CreateDirectory("rules");
using (var stream = File.Create("rules/中国农业网.rule"))
{
    new BinaryFormatter().Serialize(stream, rule);
    new BinaryFormatter().Serialize(stream, urlrule);
}
