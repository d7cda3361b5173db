/*
 * Tests for the Share helpers: the paging bar, themed message boxes, text escaping and HTML
 * stripping, Oracle date SQL, member types read from Members.xml, and the Share.ID parent-chain
 * strings. xUnit creates a new instance for every test, so each test gets its own app-data folder
 * from Hosting.NewFolder and passes it to Hosting.Request in the constructor before any Share
 * call. The theme path checked in the HTML asserts comes from Hosting.ThemePath.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml.Linq;
using Xunit;

namespace EIISApplication.Tests
{
    public class ShareTests
    {
        /// <summary>
        /// A separate folder per test instance, so a Members.xml written by one test cannot leak
        /// into another.
        /// </summary>
        private readonly string appData = Hosting.NewFolder();

        public ShareTests()
        {
            Hosting.Request(appData);
        }

        [Fact]
        public void PageBreakPullsPageAndRecordIntoRange()
        {
            // Both values start out of range and come back changed through ref: with 3 as the
            // third argument, record 0 becomes 1 and page 9 becomes 3.
            int record = 0;
            int page = 9;
            string html = Share.PageBreak(ref record, ref page, 3, "list.aspx", "<input type=\"hidden\" name=\"k\" />");

            Assert.Equal(1, record);
            Assert.Equal(3, page);
            // The hidden inputs come directly after the opening form tag, and the form submits by
            // GET to the given page.
            Assert.StartsWith("<form method=\"get\" action=\"list.aspx\"><input type=\"hidden\" name=\"k\" />", html);
            // Page 3 of 3 points its previous link at page 2.
            Assert.Contains("PageNum.value='2';", html);
            Assert.Contains("src=\"" + Hosting.ThemePath + "/Images/Goto.Gif\"", html);
            Assert.Contains("<span style=\"font-weight:bold;color:red\">3</span>/3页", html);

            record = 10;
            page = 0;
            // With 4 as the third argument, record 10 is lowered to 4 and page 0 is raised to 1.
            html = Share.PageBreak(ref record, ref page, 4, "list.aspx", "");
            Assert.Equal(4, record);
            Assert.Equal(1, page);
            // The four navigation labels appear as plain text joined by &nbsp;, with no link
            // markup between them.
            Assert.Contains("首页&nbsp;前页&nbsp;后页&nbsp;尾页", html);
        }

        [Fact]
        public void MessageAndHeadboxesUseTheSessionTheme()
        {
            string message = Share.Message("标题", "已保存");

            Assert.Contains("<title>标题</title>", message);
            Assert.Contains("<LINK href='" + Hosting.ThemePath + "/CSS/Share.css'", message);
            // Message embeds the same headbox that strGetHeadbox builds for that title.
            Assert.Contains(Share.strGetHeadbox("标题"), message);
            Assert.Contains("<td align=center nowrap>已保存</td>", message);
            Assert.Contains("url(" + Hosting.ThemePath + "/Images/bg1.jpg)", Share.strGetHeadbox("x"));
            string button = Share.strGetHeadboxButton("列表", "<button>新建</button>");
            Assert.Contains("url(" + Hosting.ThemePath + "/Images/bg1.jpg)", button);
            Assert.Contains("&nbsp;*&nbsp;列表</td>", button);
            Assert.Contains("<button>新建</button>&nbsp;</td>", button);
        }

        [Fact]
        public void TextHelpersEscapeAndClean()
        {
            // Backslash, slash, CR, LF and both quote marks each get a backslash, which makes the
            // text usable inside a script string literal.
            Assert.Equal(@"a\\b\/\r\n\'\""", Share.ShowDocToWrite("a\\b/\r\n'\""));
            // A lone space comes back empty, not as a space.
            Assert.Equal("", Share.ShowDocToWrite(" "));
            // Single quotes are doubled, as SQL string literals need, and null becomes an empty
            // string.
            Assert.Equal("it''s", Share.CleanUpStrWriteBase("it's"));
            Assert.Equal("", Share.CleanUpStrWriteBase(null));
            // HTML-special characters become entities and spaces become &nbsp;.
            Assert.Equal("&lt;a&nbsp;&amp;&nbsp;&quot;b&quot;&gt;", Share.FormatStr("<a & \"b\">"));
            Assert.Equal("", Share.FormatStr(""));
            // Every regex metacharacter is escaped except ] and }, which have no special meaning
            // once their openers are escaped.
            string pattern = Share.GetRegexByString(@"a.b*(c)|[d]{1}$^+?\");
            Assert.Equal(@"a\.b\*\(c\)\|\[d]\{1}\$\^\+\?\\", pattern);
            // The pattern, anchored at both ends, matches the original text literally.
            Assert.Matches("^" + pattern + "$", @"a.b*(c)|[d]{1}$^+?\");
            // The head, script and style blocks and all tags are removed and entities are decoded.
            // Each <p> becomes a line break, and &copy; is dropped.
            Assert.Equal("\r\nHello world\r\n<tag> & x",
                Share.GetTextByHTML("<html><head><title>t</title></head><body><script type=\"text/javascript\">var a;</script><style>p{}</style><p>Hello&nbsp;<b>world</b></p><p>&lt;tag&gt; &amp; x&copy;</body></html>"));
            // Each script or style block is removed on its own, not greedily from the first
            // opening tag to the last closing one; otherwise b and d would be lost.
            Assert.Equal("a b c d e", Share.GetTextByHTML("a <script>1</script>b<script>2</script> c <style>p{}</style>d<style>q{}</style> e"));
        }

        [Fact]
        public void ObsoleteMethodsRefuseWithTheirOwnMessage()
        {
            // The retired methods throw a plain Exception whose message names the method to use
            // instead.
            Assert.Equal("该方法已过时，请使用 IO.GetCleanAccessories 方法！", Assert.Throws<Exception>(() => Share.ClearUpAccessories("/", "")).Message);
            Assert.Equal("该方法已作废！", Assert.Throws<Exception>(() => Share.GetBackupDateFolder(DateTime.Now)).Message);
            Assert.Equal("该方法已过时，请使用 IO.GetAbsolutePath 方法！", Assert.Throws<Exception>(() => Share.GetPhysicalPath("/")).Message);
            Assert.Equal("该方法已过时，请使用 IO.GetSize 方法！", Assert.Throws<Exception>(() => Share.GetFolderSize("/")).Message);
        }

        [Fact]
        public void OracleDatesAreCutToTheInterval()
        {
            DateTime date = new DateTime(2007, 7, 1, 17, 5, 58);

            // The interval letter is case-insensitive and sets how many parts are kept, from year
            // down to seconds. Parts have no leading zeros, so 5 minutes is written 5, not 05.
            Assert.Equal("TO_DATE('2007', 'yyyy')", Share.GetORACLEDateString(date, "y"));
            Assert.Equal("TO_DATE('2007-7', 'yyyy-mm')", Share.GetORACLEDateString(date, "M"));
            Assert.Equal("TO_DATE('2007-7-1', 'yyyy-mm-dd')", Share.GetORACLEDateString(date, "d"));
            Assert.Equal("TO_DATE('2007-7-1 17', 'yyyy-mm-dd hh24')", Share.GetORACLEDateString(date, "H"));
            Assert.Equal("TO_DATE('2007-7-1 17:5', 'yyyy-mm-dd hh24:mi')", Share.GetORACLEDateString(date, "n"));
            Assert.Equal("TO_DATE('2007-7-1 17:5:58', 'yyyy-mm-dd hh24:mi:ss')", Share.GetORACLEDateString(date, "S"));
            Assert.Equal("TO_DATE(TO_CHAR(PDate,'yyyy'), 'yyyy')", Share.GetORACLEDateFieldString("PDate", "Y"));
            Assert.Equal("TO_DATE(TO_CHAR(PDate,'yyyy-mm'), 'yyyy-mm')", Share.GetORACLEDateFieldString("PDate", "m"));
            Assert.Equal("TO_DATE(TO_CHAR(PDate,'yyyy-mm-dd'), 'yyyy-mm-dd')", Share.GetORACLEDateFieldString("PDate", "D"));
            Assert.Equal("TO_DATE(TO_CHAR(PDate,'yyyy-mm-dd hh24'), 'yyyy-mm-dd hh24')", Share.GetORACLEDateFieldString("PDate", "h"));
            Assert.Equal("TO_DATE(TO_CHAR(PDate,'yyyy-mm-dd hh24:mi'), 'yyyy-mm-dd hh24:mi')", Share.GetORACLEDateFieldString("PDate", "N"));
            // An empty interval falls through to full seconds precision.
            Assert.Equal("TO_DATE(TO_CHAR(PDate,'yyyy-mm-dd hh24:mi:ss'), 'yyyy-mm-dd hh24:mi:ss')", Share.GetORACLEDateFieldString("PDate", ""));
        }

        [Fact]
        public void StartUpLoadsTheUnitRootsAndMemberTypesFollowThem()
        {
            // The three unit root IDs are read straight from the YZUnit, ProxyUnit and ZgUnit app
            // settings.
            Assert.Equal(ConfigurationManager.AppSettings["YZUnit"], Share.YzUnitRootId);
            Assert.Equal(ConfigurationManager.AppSettings["ProxyUnit"], Share.ProxyUnitRootId);
            Assert.Equal(ConfigurationManager.AppSettings["ZgUnit"], Share.ZgUnitRootId);

            Guid yz = Guid.NewGuid(), proxy = Guid.NewGuid(), zg = Guid.NewGuid(), other = Guid.NewGuid();
            // The yz unit's ID is upper-cased and its person sits under an extra Station element.
            // Type 1 is still expected, so unit matching ignores case and finds members at any
            // depth below the unit.
            new XElement("Dept", new XAttribute("ID", Guid.NewGuid()),
                Unit(Share.YzUnitRootId.ToUpper(), new XElement("Station", new XAttribute("ID", Guid.NewGuid()), Personnel(yz))),
                Unit(Share.ProxyUnitRootId, Personnel(proxy)),
                Unit(Share.ZgUnitRootId, Personnel(zg)),
                Unit(Guid.NewGuid().ToString(), Personnel(other))).Save(Path.Combine(appData, "Members.xml"));
            // Share is constructed only after Members.xml is written, and all the following
            // lookups read this tree.
            Share share = new Share();

            Assert.Equal(1, Share.GetMemberType(yz));
            Assert.True(share.IsYZUnit(yz));
            Assert.Equal(2, Share.GetMemberType(proxy));
            Assert.True(share.IsProxyUnit(proxy));
            Assert.Equal(3, Share.GetMemberType(zg));
            Assert.True(share.IsZgUnit(zg));
            // A person under a unit that is not one of the three roots gets type 0 and counts as
            // an Fgw unit member.
            Assert.Equal(0, Share.GetMemberType(other));
            Assert.True(share.IsFgwUnit(other));
            Assert.False(share.IsYZUnit(other));
        }

        /// <summary>
        /// Builds a named unit node carrying the given ID string unchanged.
        /// </summary>
        private static XElement Unit(string id, XElement member)
        {
            return new XElement("Dept", new XAttribute("ID", id), new XAttribute("Name", "单位"), member);
        }

        private static XElement Personnel(Guid id)
        {
            // Person IDs are stored upper-case, while the test looks them up with Guid values.
            return new XElement("Personnel", new XAttribute("ID", id.ToString().ToUpper()), new XAttribute("Name", "人员"));
        }

        [Fact]
        public void IdsFollowTheParentChain()
        {
            Guid root = Guid.NewGuid(), middle = Guid.NewGuid(), leaf = Guid.NewGuid();
            // GUIDs are joined in their default 36-character text form, root first, with no
            // separator.
            string parent = Share.ID.GetParentById(new Guid[] { root, middle, leaf });

            Assert.Equal(root.ToString() + middle + leaf, parent);
            // The parent string is read back as the last GUID, the first GUID and the full array.
            Assert.Equal(leaf, Share.ID.GetParentIdByParent(parent));
            Assert.Equal(root, Share.ID.GetRootIdByParent(parent));
            Assert.Equal(new Guid[] { root, middle, leaf }, Share.ID.GetIdArrayByParent(parent));
            // Dropping one character leaves a length that is not a multiple of 36. That input,
            // like null, yields ID.Empty or an empty array.
            Assert.Equal(Share.ID.Empty, Share.ID.GetParentIdByParent(parent.Substring(1)));
            Assert.Equal(Share.ID.Empty, Share.ID.GetRootIdByParent(null));
            Assert.Empty(Share.ID.GetIdArrayByParent(parent.Substring(1)));
            // Upper-case text parses to the same Guid.
            Assert.Equal(leaf, Share.ID.GetIdByString(leaf.ToString().ToUpper()));
            Assert.NotEqual(Share.ID.NewID(), Share.ID.NewID());
            string[] texts = Share.ID.GetStringArrayByIdArray(new Guid[] { root, leaf });
            Assert.Equal(new string[] { root.ToString(), leaf.ToString() }, texts);
            Assert.Equal(new Guid[] { root, leaf }, Share.ID.GetIdArrayByStringArray(texts));
        }
    }
}
