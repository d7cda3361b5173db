/*
 * Tests MailHelper against seeded mail tables, member XML files and attachment folders. Execute
 * writes raw rows, so each case sets only the columns it needs. Size results come either from an
 * App_Mail_Size row or from summing mail sizes. The default size lives in a row with an empty
 * member id. appData keeps the test's own database folder, so the address book test can put
 * Members.xml beside it.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Applications.EMail;
using Applications.MemberSystem;
using Xunit;

namespace EIISApplication.Tests
{
    public class MailTests
    {
        /// <summary>
        /// Mailbox size expected when no App_Mail_Size row gives one.
        /// </summary>
        private const long DefaultSize = 104857600;
        private readonly string appData = Hosting.NewDatabase();

        public MailTests()
        {
            Hosting.Request(appData);
        }

        /// <summary>
        /// ExecuteCommand turns the {0}, {1} placeholders into command parameters, so Guids are
        /// passed as values rather than spliced into the text.
        /// </summary>
        private static void Execute(string sql, params object[] values)
        {
            using (App_MailDataClassesDataContext dc = new App_MailDataClassesDataContext())
            {
                dc.ExecuteCommand(sql, values);
            }
        }

        [Fact]
        public void MailboxSizesComeFromTheSizeRowOrTheMails()
        {
            Guid withRow = Guid.NewGuid(), without = Guid.NewGuid(), other = Guid.NewGuid(), kept = Guid.NewGuid(), full = Guid.NewGuid();
            // This member's row gives a use size above the max, which the helpers must return as
            // stored.
            Execute("insert into App_Mail_Size (MemberID, MaxSize, UseSize, UnuseSize) values ({0}, 1000, 1200, 0)", withRow);
            // The member without a size row owns a draft of 10 and a sent mail of 20, and through
            // the index two received mails of 100 and 300; the second is marked isfull.
            Execute("insert into app_mail_draft (id, sendmember, size) values ({0}, {1}, 10)", Guid.NewGuid(), without);
            Execute("insert into app_mail_send (id, sendmember, size) values ({0}, {1}, 20)", Guid.NewGuid(), without);
            Execute("insert into app_mail_send (id, sendmember, size) values ({0}, {1}, 40)", Guid.NewGuid(), other);
            Execute("insert into app_mail_receive (id, sendmember, size) values ({0}, {1}, 100)", kept, other);
            Execute("insert into app_mail_receive (id, sendmember, size) values ({0}, {1}, 300)", full, other);
            Execute("insert into app_mail_index (id, mailid, inceptmember, isfull) values ({0}, {1}, {2}, 0)", Guid.NewGuid(), kept, without);
            Execute("insert into app_mail_index (id, mailid, inceptmember, isfull) values ({0}, {1}, {2}, 1)", Guid.NewGuid(), full, without);

            // Values for a member with a row come straight from that row, even 1200 used out of
            // 1000.
            Assert.Equal(1200, MailHelper.GetMemberMailBoxUseSize(withRow));
            Assert.Equal(1000, MailHelper.GetMemberMailBoxMaxSize(withRow));
            Assert.Equal(0, MailHelper.GetMemberMailBoxUnuseSize(withRow));
            // Without a row: 10 + 20 + 100 = 130; the 300 mail marked isfull and the 40 sent by
            // another member are not counted.
            Assert.Equal(130, MailHelper.GetMemberMailBoxUseSize(without));
            Assert.Equal(DefaultSize, MailHelper.GetMemberMailBoxMaxSize(without));
            // Unused is the default max minus the computed use: DefaultSize - 130.
            Assert.Equal(DefaultSize - 130, MailHelper.GetMemberMailBoxUnuseSize(without));
            Assert.Equal(0, MailHelper.GetMemberMailBoxUseSize(Guid.NewGuid()));
        }

        [Fact]
        public void DefaultSizeRowIsMadeOnce()
        {
            // The second call must reuse the row the first call made; Single below fails if two
            // rows exist.
            Assert.Equal(DefaultSize, MailHelper.GetMailBoxDefaultSize());
            Assert.Equal(DefaultSize, MailHelper.GetMailBoxDefaultSize());
            using (App_MailDataClassesDataContext dc = new App_MailDataClassesDataContext())
            {
                App_Mail_Size row = dc.App_Mail_Size.Single();
                Assert.Equal(Guid.Empty, row.MemberID);
                row.MaxSize = 2048;
                dc.SubmitChanges();
            }
            // Changing the Guid.Empty row changes the max for every member who has no row of their
            // own.
            Assert.Equal(2048, MailHelper.GetMemberMailBoxMaxSize(Guid.NewGuid()));
        }

        [Fact]
        public void MailsLoadFromTheirOwnBox()
        {
            Guid received = Guid.NewGuid(), sent = Guid.NewGuid(), draft = Guid.NewGuid(), sender = Guid.NewGuid();
            Execute("insert into app_mail_receive (id, sendmember, size) values ({0}, {1}, 100)", received, sender);
            Execute("insert into app_mail_send (id, sendmember, size) values ({0}, {1}, 200)", sent, sender);
            Execute("insert into app_mail_draft (id, sendmember, size) values ({0}, {1}, 300)", draft, sender);

            // Each loader reads only its own table, and ids not found there are skipped.
            SimpleMail mail = Assert.Single(MailHelper.ReceiveMailsLoad(new Guid[] { received, Guid.NewGuid() }));
            Assert.Equal(received, mail.ID);
            Assert.Equal(100, mail.Size);
            Assert.Equal(sent, Assert.Single(MailHelper.SendMailsLoad(new Guid[] { received, sent })).ID);
            mail = Assert.Single(MailHelper.DraftMailsLoad(new Guid[] { draft }));
            Assert.Equal(sender, mail.SendMember);
            Assert.Equal(300, mail.Size);
        }

        [Fact]
        public void AddressBookListsEachMemberOnce()
        {
            Guid root = Guid.NewGuid(), dept = Guid.NewGuid(), p1 = Guid.NewGuid(), p2 = Guid.NewGuid(), p3 = Guid.NewGuid(), group = Guid.NewGuid(), owner = Guid.NewGuid();
            // Members.xml holds a root dept with city code 0571 and a child dept under it. The
            // child dept holds p1 and p2, where p2 has its own code 0572 plus a Password. A
            // station under the child dept lists p1 again.
            new XElement("Dept", new XAttribute("ID", root), new XAttribute("CityCode", "0571"),
                new XElement("Dept", new XAttribute("ID", dept),
                    Personnel(p1), Personnel(p2, new XAttribute("CityCode", "0572"), new XAttribute("Password", "secret")),
                    new XElement("Station", new XAttribute("ID", Guid.NewGuid()), Personnel(p1)))).Save(Path.Combine(appData, "Members.xml"));
            string external = Share.IO.GetAbsolutePath("/database/memberxml/allmemberxml.xml");
            // GetAbsolutePath returns backslash paths; swapping the backslashes lets
            // Path.GetDirectoryName find the folder where backslash is not a separator.
            Directory.CreateDirectory(Path.GetDirectoryName(external.Replace('\\', '/')));
            // The external file repeats the root dept id and adds a dept with code 010 that holds
            // p3.
            new XElement("Members",
                new XElement("Dept", new XAttribute("ID", root), Personnel(Guid.NewGuid())),
                new XElement("Dept", new XAttribute("ID", Guid.NewGuid()), new XAttribute("CityCode", "010"), Personnel(p3))).Save(external);
            using (MemberSystemDataClassesDataContext dc = new MemberSystemDataClassesDataContext())
            {
                dc.ContactGroup.InsertOnSubmit(new ContactGroup { ID = group, Name = "同事", MemberID = owner });
                // The group holds p2, p3 and an id that is known nowhere.
                foreach (Guid contact in new Guid[] { p2, p3, Guid.NewGuid() })
                {
                    dc.RecentContact.InsertOnSubmit(new RecentContact { GroupID = group, MemberID = owner, ContactID = contact, ContactName = "联系人", CityCode = "", ContactDate = DateTime.Now });
                }
                dc.SubmitChanges();
            }

            // The dept gives p1 and p2, and the single p1 repeats one of them. The empty entry
            // between ;; is skipped, and the group adds p3 and p2 again.
            var addresses = MailHelper.GetMemberAddress(dept + ";" + p1 + ";;" + group).Select(a => a.MemID + "@" + a.CityCode).ToArray();

            // Each member appears once: p1 inherits 0571 from the root, p2 keeps its own 0572, p3
            // takes 010 from the external dept, and the unknown contact is dropped.
            Assert.Equal(new string[] { p1 + "@0571", p2 + "@0572", p3 + "@010" }, addresses);
            XElement organisation = MailHelper.ExternalMembers;
            Assert.Equal(2, organisation.Elements("Dept").Count());
            // p2's entry keeps only ID and CityCode; its Password attribute is not carried over.
            Assert.Equal(new string[] { "ID", "CityCode" }, organisation.Descendants("Personnel").First(p => p.Attribute("ID").Value == p2.ToString()).Attributes().Select(a => a.Name.LocalName));
            Assert.Empty(MailHelper.GetMemberAddress(Guid.NewGuid().ToString()));
        }

        /// <summary>
        /// Builds a Personnel element with an ID and any extra attributes.
        /// </summary>
        private static XElement Personnel(Guid id, params object[] more)
        {
            return new XElement("Personnel", new XAttribute("ID", id), more);
        }

        [Fact]
        public void AttachmentsKeepAddedFilesAndDeleteRemovedOnes()
        {
            string folder = "/Tests/" + Guid.NewGuid();
            string kept = Share.IO.GetAbsolutePath(folder + "/a.txt"), removed = Share.IO.GetAbsolutePath(folder + "/b.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(kept.Replace('\\', '/')));
            File.WriteAllText(kept, "a");
            File.WriteAllText(removed, "b");

            // Files before ':' are to be kept and files after it removed. b.txt appears on both
            // sides and is expected to be dropped, with its file deleted. The leading space and
            // trailing ';' are ignored.
            SimpleAttachment attachment = Assert.Single(MailHelper.GetAttachments(" " + folder + "/a.txt|" + folder + "/b.txt:" + folder + "/b.txt;"));

            Assert.Equal(folder + "/a.txt", attachment.RelativePath);
            Assert.Equal(kept, attachment.AbsolutePath);
            Assert.False(File.Exists(removed));
            // A blank list gives no attachments.
            Assert.Empty(MailHelper.GetAttachments(" ; "));
            Assert.Equal(folder + "/a.txt", Assert.Single(MailHelper.GetAttachmentsByPath(folder)).RelativePath);
            // GetAttachmentsByPath takes a relative folder and GetLinkResourceByPath an absolute
            // one; a relative folder that does not exist gives none.
            Assert.Equal(folder + "/a.txt", Assert.Single(MailHelper.GetLinkResourceByPath(Share.IO.GetAbsolutePath(folder))).RelativePath);
            Assert.Empty(MailHelper.GetLinkResourceByPath(folder + "/none"));
        }
    }
}
