/*
 * Static helpers for the mail module that compute mailbox quotas, load mails per folder, resolve
 * recipient IDs to addresses and build attachment lists. Quota figures come from App_Mail_Size
 * rows, with two fallbacks: summed mail sizes for usage, and a shared row keyed by Guid.Empty for
 * the default maximum. Each quota method opens its own data context, so GetMemberMailBoxUnuseSize
 * queries max and used size separately. Recipient IDs are resolved against an organization XML
 * tree that ExternalMembers rebuilds and transforms on every read. MemberComparer defines the
 * equality used to drop duplicate addresses.
 */
namespace Applications.EMail
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Xsl;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using System.IO;
    using System.Web;
    using Applications.MemberSystem;

    /// <summary>
    /// EMailHelper 确保要执行的邮件任务
    /// </summary>
    public class MailHelper
    {

        /// <summary>
        /// Read through on every access. ExternalMembers places this element first in the merged
        /// tree and uses its ID attribute to find the file's stale copy.
        /// </summary>
        private static XElement LocalMemberCache
        {
            get { return EIIS.Extensions.Member.Members; }
        }

        /// <summary>
        /// 获取邮箱使用情况（单位：字节）
        /// </summary>
        /// <returns>字节值</returns>
        public static long GetMemberMailBoxUseSize(Guid MemID)
        {
            var size = 0L;
            using (App_MailDataClassesDataContext dc = new App_MailDataClassesDataContext())
            {
                // A configured row for the member takes priority, and its stored UseSize is
                // returned without recomputing from the mail tables.
                App_Mail_Size size_configs = dc.App_Mail_Size.FirstOrDefault(it => it.MemberID == MemID);
                if (size_configs != null)
                {
                    size = size_configs.UseSize;
                }
                else
                {

                    // With no size row, usage is the sum of three parts: draft and sent mail sizes
                    // by this sender, plus received mails indexed to this member with isfull=0.
                    // Each CASE turns a null SUM (no rows) into 0, so 2,000 draft bytes, no sent
                    // mail and 500 received bytes give 2,500.
                    var sql = @"select " +
                                            "(case when total.sendsize is null then 0 else total.sendsize end) + " +
                                            "(case when total.draftsize is null then 0 else total.draftsize end) + " +
                                            "(case when total.receivesize is null then 0 else total.receivesize end) as [value] " +
                                            "from " +
                                            "(select " +
                                                "(select sum(size) from app_mail_draft where sendmember={0}) as draftsize," +
                                                "(select sum(size) from app_mail_send where sendmember={0}) as sendsize," +
                                                "(select sum(size) from app_mail_receive where id in (select mailid from app_mail_index where inceptmember = {0} and isfull=0)) as receivesize " +
                                            ") as total";

                    // ExecuteQuery sends MemID as a command parameter for every {0}. The query
                    // yields a single row, so Sum just unwraps that one value.
                    size = dc.ExecuteQuery<long>(sql, MemID).Sum();
                }
            }
            return size;
        }

        /// <summary>
        /// 获取邮箱可用情况（单位：字节）
        /// </summary>
        /// <returns>字节值</returns>
        public static long GetMemberMailBoxUnuseSize(Guid MemID)
        {
            // Max minus used, clamped at zero: a 104857600-byte quota with 110000000 bytes used
            // returns 0 rather than a negative number.
            var size = GetMemberMailBoxMaxSize(MemID) - GetMemberMailBoxUseSize(MemID);
            return size < 0 ? 0 : size;
        }

        /// <summary>
        /// 获取邮箱最大容量（单位：字节）
        /// </summary>
        /// <returns>字节值</returns>
        public static long GetMemberMailBoxMaxSize(Guid MemID)
        {
            using (App_MailDataClassesDataContext dc = new App_MailDataClassesDataContext())
            {
                // Same per-member row that GetMemberMailBoxUseSize reads. Members without one get
                // the shared default.
                var size_configs = dc.App_Mail_Size.FirstOrDefault(row => row.MemberID == MemID);
                if (size_configs != null) return size_configs.MaxSize;
                return GetMailBoxDefaultSize();
            }
        }

        /// <summary>
        /// 获取邮箱默认容量（单位：字节）
        /// </summary>
        /// <returns>字节值</returns>
        public static long GetMailBoxDefaultSize()
        {
            var default_size = 104857600L;//100M
            using (App_MailDataClassesDataContext dc = new App_MailDataClassesDataContext())
            {
                try
                {
                    // The row with MemberID Guid.Empty holds the default quota for every member
                    // lacking a row of their own.
                    App_Mail_Size size_configs = dc.App_Mail_Size.FirstOrDefault(row => row.MemberID == Guid.Empty);
                    if (size_configs != null)
                    {
                        default_size = size_configs.MaxSize;
                    }
                    else
                    {
                        // On the first call the default row is created with the built-in value, so
                        // later calls read the default from the table instead.
                        dc.App_Mail_Size.InsertOnSubmit(new App_Mail_Size()
                        {
                            MemberID = Guid.Empty,
                            MaxSize = default_size,
                            UseSize = 0,
                            UnuseSize = 0
                        });
                        dc.SubmitChanges();
                    }
                }
                catch (Exception)
                {
                }
            }
            // If the lookup or the insert throws, the built-in value is still returned.
            return default_size;
        }

        /// <summary>
        /// 获取单个邮件实例数据集合 (已经判断是否存在，可安全调用,详见SimpleMail.Load)
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static List<SimpleMail> ReceiveMailsLoad(Guid[] ID)
        {
            // Each ID is loaded from the receive folder. IDs whose mail is not found (null) are
            // skipped, so the list keeps input order but may be shorter than ID.
            List<SimpleMail> items = new List<SimpleMail>();
            foreach (Guid item in ID)
            {
                var temp = SimpleMail.Load(item, "receive");
                if (temp != null)
                {
                    items.Add(temp);
                }
            }
            return items;
        }

        /// <summary>
        /// 获取单个邮件实例数据集合 (已经判断是否存在，可安全调用,详见SimpleMail.Load)
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static List<SimpleMail> SendMailsLoad(Guid[] ID)
        {
            // Same as ReceiveMailsLoad but reads from the send folder.
            List<SimpleMail> items = new List<SimpleMail>();
            foreach (Guid item in ID)
            {
                var temp = SimpleMail.Load(item, "send");
                if (temp != null)
                {
                    items.Add(temp);
                }
            }
            return items;
        }

        /// <summary>
        /// 获取单个邮件实例数据集合 (已经判断是否存在，可安全调用,详见SimpleMail.Load)
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static List<SimpleMail> DraftMailsLoad(Guid[] ID)
        {
            // Same as ReceiveMailsLoad but reads from the draft folder.
            List<SimpleMail> items = new List<SimpleMail>();
            foreach (Guid item in ID)
            {
                var temp = SimpleMail.Load(item, "draft");
                if (temp != null)
                {
                    items.Add(temp);
                }
            }
            return items;
        }

        /// <summary>
        /// 获取用户地址簿
        /// 参数格式: ID:联系组ID;ID:人员ID
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static List<MemberAddress> GetMemberAddress(string ID)
        {
            //先做分割符格式化
            string[] IDArray = ID.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            // Empty segments from doubled or trailing semicolons are dropped, so "a;;b;" yields
            // two IDs.
            return GetMemberAddress(IDArray);
        }

        /// <summary>
        /// 获取用户地址簿
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static List<MemberAddress> GetMemberAddress(string[] IDArray)
        {
            // Resolves against ExternalMembers, which reloads and transforms the organization XML
            // on every call.
            return GetMemberAddress(ExternalMembers, IDArray);
        }

        /// <summary>
        /// 获取用户地址簿
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static List<MemberAddress> GetMemberAddress(XElement members, string[] IDArray)
        {
            List<MemberAddress> temp = new List<MemberAddress>();
            // Elements with these names count as groups and expand to every Personnel element
            // beneath them. Any other matching element is taken as a single address.
            string[] groups = new string[] { "Dept", "Station", "Role" };
            foreach (var item in IDArray)
            {
                //先找出组织
                XElement element = members.Descendants().FirstOrDefault(it =>
                    it.Attribute("ID") != null && it.Attribute("ID").Value == item
                );
                // An ID not found in the tree is tried as a contact group. new Guid throws
                // FormatException if the ID is not in GUID form.
                if (element == null)
                {
                    //继续尝试找联系组,因为通讯组ID唯一，所以不会冲突
                    ContactGroup _group = ContactGroup.GetGroupByID(new Guid(item));
                    if (_group != null)
                    {
                        // The group's members are the recent contacts stored under the group
                        // owner's MemberID for this group ID. Only contacts that also appear as
                        // Personnel in the tree become addresses.
                        var contacts = RecentContact.GetRecentContactList(_group.MemberID, new Guid(item));
                        if (contacts.Count > 0)
                        {
                            var matchs = members.Descendants("Personnel").Where(it => contacts.Select(i => i.ContactID.ToString()).Contains(it.Attribute("ID").Value)).Distinct(new CompareXElement());
                            if (matchs.Count() > 0)
                            {
                                foreach (var match in matchs)
                                {
                                    temp.Add(new MemberAddress(match));
                                }
                            }
                            // continue runs only when the group has contacts. An empty or unknown
                            // group falls through to the element check, which is null, so that ID
                            // adds nothing.
                            continue;
                        }
                    }
                }
                if (element != null)
                {
                    if (groups.Contains(element.Name.ToString()))
                    {
                        // Distinct with CompareXElement collapses repeated Personnel nodes found
                        // under the same group element.
                        IEnumerable<XElement> selectPost = element.Descendants("Personnel").Distinct(new CompareXElement());
                        if (selectPost.Count() > 0)
                        {
                            var members_info = selectPost.Select(it => new MemberAddress(it));
                            temp.AddRange(members_info);
                        }
                    }
                    else
                    {
                        temp.Add(new MemberAddress(element));
                    }
                }
            }
            // A final pass across all IDs removes duplicates by MemberComparer, so a person
            // reached both through a department and a contact group appears once, at their first
            // position.
            return temp.Distinct(new MemberComparer()).ToList();
        }

        /// <summary>
        /// 前端URL专用组织结构数据
        /// </summary>
        public static XElement ExternalMembers
        {
            // Builds the tree fresh each time: it loads the shared file, swaps in the local cache,
            // then runs Optimization.xslt over the merged result.
            get
            {
                //先读取外部缓存结构
                var filepath = Share.IO.GetAbsolutePath(@"/database/memberxml/allmemberxml.xml");
                XElement result = null;
                var local = LocalMemberCache;
                try
                {
                    if (File.Exists(filepath))
                    {
                        result = XElement.Load(filepath);
                        // Removes the file's Dept whose ID equals the local cache root, so
                        // AddFirst does not leave two departments with the same ID.
                        var dept = result.Elements("Dept").FirstOrDefault(it => it.Attribute("ID").Value == local.Attribute("ID").Value);
                        if (dept != null)
                            dept.Remove();
                        result.AddFirst(local);
                    }
                }
                catch (Exception)
                {
                }
                // If the file is absent, or loading or merging throws, the local cache alone is
                // transformed.
                if (result == null)
                    result = local;
                //做一次优化处理
                StringBuilder temp = new StringBuilder();
                using (XmlWriter writer = XmlWriter.Create(temp))
                {
                    XslCompiledTransform simplify = new XslCompiledTransform();
                    // The stylesheet is loaded from the application root on every access. The
                    // returned element is the XSLT output parsed back, not result itself.
                    simplify.Load(System.Web.HttpRuntime.AppDomainAppPath + @"Applications\EMail\Optimization.xslt");
                    var xml = result.CreateReader();
                    simplify.Transform(xml, writer);
                    xml.Close();
                }
                return XElement.Parse(temp.ToString());
            }
        }

        /// <summary>
        /// 获取附件集合
        /// </summary>
        /// <param name="FileList"></param>
        /// <returns></returns>
        public static List<SimpleAttachment> GetAttachments(string FileList)
        {
            List<SimpleAttachment> items = new List<SimpleAttachment>();
            string addfiles = string.Empty;
            string removefiles = string.Empty;
            // Expected shape: added paths separated by |, then a colon, then removed paths
            // separated by |. Spaces and semicolons are trimmed from both ends first.
            FileList = FileList.Trim(new char[] { ' ', ';' });
            if (!string.IsNullOrEmpty(FileList))
            {
                //如果没有新增文件则补充新增项目
                if (FileList.StartsWith(":")) FileList = "|" + FileList;
                string[] attachs = FileList.Split(":".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (attachs.Length == 1) addfiles = attachs[0];
                // Three or more colon-separated parts fill neither list, so the result is empty.
                if (attachs.Length == 2)
                {
                    addfiles = attachs[0].Trim();
                    removefiles = attachs[1].Trim();
                }
                if (!string.IsNullOrEmpty(addfiles))
                {
                    string[] files = addfiles.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (var item in files)
                    {
                        items.Add(new SimpleAttachment(item.Trim()));
                    }
                }
                if (!string.IsNullOrEmpty(removefiles))
                {
                    string[] remove_files = removefiles.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (var item in remove_files)
                    {
                        // A removal applies only to a path also in the added list, matched on
                        // RelativePath. The file at its AbsolutePath is deleted from disk and the
                        // entry dropped, so "a|b:b" returns only a and deletes b's file.
                        SimpleAttachment find = items.Find(it => it.RelativePath == item.Trim());
                        if (find != null)
                        {
                            File.Delete(find.AbsolutePath);
                            items.Remove(find);
                        }
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// 获取指定目录下的附件列表
        /// </summary>
        /// <param name="AttacementsPath">附件路径(绝对路径)</param>
        /// <returns></returns>
        public static List<SimpleAttachment> GetAttachmentsByPath(string AttacementsPath)
        {
            return GetLinkResourceByPath(AttacementsPath);
        }

        /// <summary>
        /// 获取指定目录下的链接资源列表
        /// </summary>
        /// <param name="LinkResourcePath">链接资源路径(绝对路径)</param>
        /// <returns></returns>
        public static List<SimpleAttachment> GetLinkResourceByPath(string LinkResourcePath)
        {
            List<SimpleAttachment> items = new List<SimpleAttachment>();
            if (!string.IsNullOrEmpty(LinkResourcePath))
            {
                //检查是不是相对路径
                if (Share.IO.IsRelativePath(LinkResourcePath))
                {
                    //转化成绝对路径
                    LinkResourcePath = Share.IO.GetAbsolutePath(LinkResourcePath);
                }
                // Only files directly inside the folder are listed. A null, empty or missing path
                // gives an empty list.
                if (Directory.Exists(LinkResourcePath))
                {
                    foreach (var item in Directory.GetFiles(LinkResourcePath, "*", SearchOption.TopDirectoryOnly))
                    {
                        items.Add(new SimpleAttachment(item));
                    }
                }
            }
            return items;
        }

    }

    /// <summary>
    /// Two addresses are equal when both MemID and CityCode match. The hash concatenates the same
    /// two values, so equal items hash alike.
    /// </summary>
    public class MemberComparer : IEqualityComparer<MemberAddress>
    {
        public bool Equals(MemberAddress x, MemberAddress y)
        {
            if (x.MemID.Equals(y.MemID) && x.CityCode.Equals(y.CityCode))
            {
                return true;
            }
            return false;
        }

        public int GetHashCode(MemberAddress obj)
        {
            return (obj.MemID.ToString() + obj.CityCode).GetHashCode();
        }
    }

}
