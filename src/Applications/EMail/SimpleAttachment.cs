/*
 * Holds a mail attachment's path in two forms, both set once when the attachment is created and
 * read-only afterwards.
 */
namespace Applications.EMail
{
    /// <summary>
    /// 邮件附件
    /// </summary>
    public class SimpleAttachment
    {
        /// <param name="path">附件的相对路径或绝对路径</param>
        public SimpleAttachment(string path)
        {
            AbsolutePath = Share.IO.GetAbsolutePath(path);
            // Built from AbsolutePath, not from the caller's path, so this line must stay after
            // the one above.
            RelativePath = Share.IO.GetRelativePath(AbsolutePath);
        }

        /// <summary>
        /// 相对路径
        /// </summary>
        public string RelativePath { get; private set; }

        /// <summary>
        /// 绝对路径
        /// </summary>
        public string AbsolutePath { get; private set; }
    }
}
