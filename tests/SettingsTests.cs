/*
 * Checks two properties of the settings types. CompanyUrlRule keeps its own copies of the PostData
 * list and the cut-page field instead of sharing the caller's objects. Rule and CompanyUrlRule
 * also round-trip through BinaryFormatter when written back to back into one stream.
 */
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Xunit;

namespace nongyecaiji.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void CompanyUrlRuleKeepsItsOwnCopiesOfThePostFields()
        {
            // The cut-page field is also placed in the list, so both Cutpagepostdata and
            // Postdatas[1] are checked against the same caller object.
            PostData cutpage = new PostData("page", false, "1", 1);
            cutpage.IsCutPage = true;
            PostData keyword = new PostData("kw", true, "abc", 0);
            ArrayList posts = new ArrayList { keyword, cutpage };
            CompanyUrlRule urlrule = new CompanyUrlRule("a", "b", "c", "d", Encoding.UTF8, 1, 1, cutpage, posts);

            // Each caller-side object changes after construction. If the rule kept references, it
            // would read StartValue "changed", Setp 5 and a list count of 0.
            keyword.StartValue = "changed";
            cutpage.Setp = 5;
            posts.Clear();

            Assert.Equal(2, urlrule.Postdatas.Count);
            Assert.Equal("abc", ((PostData)urlrule.Postdatas[0]).StartValue);
            Assert.Equal(1, ((PostData)urlrule.Postdatas[1]).Setp);
            Assert.Equal(1, urlrule.Cutpagepostdata.Setp);
            Assert.True(urlrule.Cutpagepostdata.IsCutPage);
        }

        [Fact]
        public void RuleAndCompanyUrlRuleSurviveBinaryFormatterOneAfterTheOther()
        {
            Rule rule = new Rule();
            rule.Rulename = "中国农业网";
            rule.Ischina = false;
            rule.B_dianhuaqian = "电话：";
            PostData cutpage = new PostData("page", false, "1", 1);
            CompanyUrlRule urlrule = new CompanyUrlRule("http://x/?p=", "", "/c/", "\"", Encoding.GetEncoding(936), 1, 2, cutpage, new ArrayList { cutpage });

            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, rule);
            formatter.Serialize(stream, urlrule);
            // Both objects share one stream, so it is rewound once and they must be read back in
            // the order they were written.
            stream.Position = 0;
            Rule rule2 = (Rule)formatter.Deserialize(stream);
            CompanyUrlRule urlrule2 = (CompanyUrlRule)formatter.Deserialize(stream);

            Assert.Equal("中国农业网", rule2.Rulename);
            Assert.False(rule2.Ischina);
            Assert.Equal("电话：", rule2.B_dianhuaqian);
            Assert.Equal("/c/", urlrule2.Subidentity);
            // The encoding is compared by CodePage, which must come back as 936.
            Assert.Equal(936, urlrule2.Gatherencoding.CodePage);
            Assert.Equal(2, urlrule2.Setp);
            Assert.Equal("page", urlrule2.Cutpagepostdata.Name);
            Assert.Equal("page", ((PostData)urlrule2.Postdatas[0]).Name);
        }
    }
}
