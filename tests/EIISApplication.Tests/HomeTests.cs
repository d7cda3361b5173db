/*
 * Tests the two home-page blocks through IBaseItem. GetListDescribe gives the block's title and
 * one Item per selectable source. GetDataElement(parameter, count) gives a header element with up
 * to count Row children, or null in the cases traced below. Each test seeds rows with a data
 * context and then queries the block. The member field is a new Guid per test instance, passed to
 * Hosting.Request as the request's member; the message rows below are split between this member
 * and others.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Applications.InfoCenter;
using Basic_Messages;
using PlatformManage.HeadPageMagage;
using Xunit;

namespace EIISApplication.Tests
{
    public class HomeTests
    {
        private readonly Guid member = Guid.NewGuid();

        public HomeTests()
        {
            Hosting.Request(Hosting.NewDatabase(), member);
        }

        [Fact]
        public void InfoBlockListsDirectoriesAndTheirCurrentDocuments()
        {
            // fresh is two hours old and old is a week old, both in the "news" directory and still
            // enabled; expired sits alone in "empty" and was disabled yesterday.
            Guid news = Guid.NewGuid(), empty = Guid.NewGuid(), expired = Guid.NewGuid(), fresh = Guid.NewGuid(), old = Guid.NewGuid();
            using (InfoCenterDataClassesDataContext dc = new InfoCenterDataClassesDataContext())
            {
                dc.App_InfoCenter_Directory.InsertOnSubmit(new App_InfoCenter_Directory { ID = news, Title = "通知公告", Code = "TZ" });
                dc.App_InfoCenter_Directory.InsertOnSubmit(new App_InfoCenter_Directory { ID = empty, Title = "政策法规" });
                dc.App_InfoCenter_Document.InsertOnSubmit(new App_InfoCenter_Document { ID = fresh, DirectoryID = news, Title = "今日通知", PDate = DateTime.Now.AddHours(-2), DisabledDate = DateTime.Now.AddDays(5) });
                dc.App_InfoCenter_Document.InsertOnSubmit(new App_InfoCenter_Document { ID = old, DirectoryID = news, Title = "上周通知", PDate = DateTime.Now.AddDays(-7), DisabledDate = DateTime.Now.AddDays(5) });
                dc.App_InfoCenter_Document.InsertOnSubmit(new App_InfoCenter_Document { ID = expired, DirectoryID = empty, Title = "旧规", PDate = DateTime.Now.AddDays(-9), DisabledDate = DateTime.Now.AddDays(-1) });
                dc.SubmitChanges();
            }
            IBaseItem block = new InfoItemObject();

            XElement list = block.GetListDescribe();
            Assert.Equal("信息中心", (string)list.Attribute("Title"));
            // Each Item joins the directory title, its id as Parameter and the fixed source
            // "InfoCenter"; the expected order differs from the insertion order.
            Assert.Equal(new string[] { "政策法规|" + empty + "|InfoCenter", "通知公告|" + news + "|InfoCenter" },
                list.Elements("Item").Select(i => i.Attribute("Title").Value + "|" + i.Attribute("Parameter").Value + "|" + i.Attribute("Source").Value));

            // A count of 0 asks for the header only: title, code and a More link to the directory,
            // with no rows.
            XElement header = block.GetDataElement(news.ToString(), 0);
            Assert.Equal("通知公告", (string)header.Attribute("Title"));
            Assert.Equal("TZ", (string)header.Attribute("Code"));
            Assert.Contains("Default.aspx?ID=" + news, (string)header.Attribute("More"));
            Assert.Empty(header.Elements());

            // Count 5 returns both current documents, newest first.
            XElement[] rows = block.GetDataElement(news.ToString(), 5).Elements("Row").ToArray();
            Assert.Equal(new string[] { "今日通知", "上周通知" }, rows.Select(r => r.Attribute("Caption").Value));
            // Only the document published two hours ago carries the new icon; the week-old one
            // gets an empty attribute.
            Assert.Equal("/Applications/InfoCenter/images/new.gif", (string)rows[0].Attribute("NewIcon"));
            Assert.Equal(string.Empty, (string)rows[1].Attribute("NewIcon"));
            Assert.Contains("Content.aspx?ID=" + fresh, (string)rows[0].Attribute("Click"));
            Assert.Single(block.GetDataElement(news.ToString(), 1).Elements("Row"));
            // The "empty" directory's only document has expired, so asking for rows gives null,
            // while count 0 still gives a header whose missing Code reads as an empty string.
            Assert.Null(block.GetDataElement(empty.ToString(), 5));
            Assert.Equal(string.Empty, (string)block.GetDataElement(empty.ToString(), 0).Attribute("Code"));
            // An unknown directory gives a header with an empty title for count 0, but null when
            // rows are asked for.
            Assert.Equal(string.Empty, (string)block.GetDataElement(Guid.NewGuid().ToString(), 0).Attribute("Title"));
            Assert.Null(block.GetDataElement(Guid.NewGuid().ToString(), 5));
        }

        [Fact]
        public void MessagesBlockListsTitlesAndTheMembersValidMessages()
        {
            using (MessagesDataClassesDataContext dc = new MessagesDataClassesDataContext())
            {
                // validDays sets ValidTime relative to now: 2 and 1 are still valid, and -1 has
                // expired.
                dc.Message.InsertOnSubmit(Message(member, "待办事项", "审批项目", 2));
                dc.Message.InsertOnSubmit(Message(member, "待办事项", "审核计划", 1));
                dc.Message.InsertOnSubmit(Message(member, "待办事项", "过期事项", -1));
                dc.Message.InsertOnSubmit(Message(Guid.NewGuid(), "待办事项", "别人的事项", 1));
                dc.Message.InsertOnSubmit(Message(Guid.NewGuid(), "系统通知", "停机维护", 1));
                dc.SubmitChanges();
            }
            IBaseItem block = new MessagesItemObject();

            XElement list = block.GetListDescribe();
            Assert.Equal("消息中心", (string)list.Attribute("Title"));
            // Titles are listed from all members' messages, so "系统通知" appears even though the test
            // member has none.
            Assert.Equal(new string[] { "待办事项", "系统通知" }, list.Elements("Item").Select(i => i.Attribute("Parameter").Value));

            XElement data = block.GetDataElement("待办事项", 5);
            Assert.Equal("待办事项", (string)data.Attribute("Title"));
            // Only the member's unexpired messages with that title come back; the other member's
            // message and the expired one are left out.
            Assert.Equal(new string[] { "审批项目", "审核计划" }, data.Elements("Row").Select(r => r.Attribute("Caption").Value));
            Assert.Contains("window.open('/Messages/审批项目.aspx'", (string)data.Element("Row").Attribute("Click"));
            // The third argument filters by caption text: "审核" matches only "审核计划".
            Assert.Equal("审核计划", Assert.Single(Messages.GetUserValidMessages(member, "待办事项", "审核", null, 0, 5)).Caption);
            // With a time 1.5 days ahead, only the message valid until tomorrow is expected, not
            // the one valid for two days.
            Assert.Equal("审核计划", Assert.Single(Messages.GetUserValidMessages(member, "待办事项", null, DateTime.Now.AddDays(1.5), 0, 5)).Caption);
            // Skipping 1 of the two valid messages leaves the second, "审核计划".
            Assert.Equal("审核计划", Assert.Single(Messages.GetUserValidMessages(member, "待办事项", null, null, 1, 5)).Caption);
            // The member has no "系统通知" message, so the block gives null.
            Assert.Null(block.GetDataElement("系统通知", 5));
        }

        /// <summary>
        /// Builds a message whose URL is derived from its caption and whose ValidTime is validDays
        /// from now.
        /// </summary>
        private static Messages.Message Message(Guid memberId, string title, string caption, int validDays)
        {
            return new Messages.Message { ID = Guid.NewGuid(), MemberID = memberId, Title = title, Caption = caption, URL = "/Messages/" + caption + ".aspx", ValidTime = DateTime.Now.AddDays(validDays) };
        }
    }
}
