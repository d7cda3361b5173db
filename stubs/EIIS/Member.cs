// Stand-in for the EIIS platform's organisation: read from the XML file that appSetting EIIS.MembersFile names.
using System.Xml.Linq;

namespace EIIS.Extensions
{
    /// <summary>
    /// 组织机构
    /// </summary>
    public static class Member
    {
        /// <summary>
        /// 人员基本信息：根 Dept 下的 Dept、Station、Role、Personnel 元素，各有 ID 和 Name
        /// </summary>
        public static XElement Members
        {
            get { return XElement.Load(Settings.GetFile("EIIS.MembersFile")); }
        }
    }
}
