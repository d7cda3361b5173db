using System;
using System.Linq;

namespace Applications.EMail
{
    /// <summary>
    /// 单个邮件(收件箱 receive、发件箱 send、草稿箱 draft)
    /// </summary>
    public class SimpleMail
    {
        private static readonly string[] Boxes = new string[] { "receive", "send", "draft" };

        /// <summary>
        /// 邮件ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 发件人ID
        /// </summary>
        public Guid SendMember { get; set; }

        /// <summary>
        /// 邮件大小(单位：字节)
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// 读取邮箱中的邮件，不存在时为 null
        /// </summary>
        /// <param name="ID">邮件ID</param>
        /// <param name="box">receive、send 或 draft，对应表 app_mail_receive、app_mail_send、app_mail_draft</param>
        public static SimpleMail Load(Guid ID, string box)
        {
            if (!Boxes.Contains(box))
            {
                throw new ArgumentException("未知的邮箱：" + box, "box");
            }
            using (App_MailDataClassesDataContext dc = new App_MailDataClassesDataContext())
            {
                return dc.ExecuteQuery<SimpleMail>("select id, sendmember, size from app_mail_" + box + " where id = {0}", ID).FirstOrDefault();
            }
        }
    }
}
