// Stand-in for the EIIS platform's members: the elements of the organisation file (EIIS.Extensions.Member).
using System;
using System.Linq;
using System.Xml.Linq;

namespace EIIS.Members
{
    /// <summary>
    /// 成员类型
    /// </summary>
    public enum MemberType
    {
        Dept,
        Station,
        Role,
        Personnel
    }

    /// <summary>
    /// 成员
    /// </summary>
    public class MemberCommon
    {
        internal MemberCommon(XElement element)
        {
            ID = new Guid(element.Attribute("ID").Value);
            Name = (string)element.Attribute("Name");
            Type = (MemberType)Enum.Parse(typeof(MemberType), element.Name.LocalName);
        }

        public Guid ID { get; private set; }

        public string Name { get; private set; }

        public MemberType Type { get; private set; }
    }

    /// <summary>
    /// 成员实例
    /// </summary>
    public static class Instance
    {
        /// <summary>
        /// 按ID获取成员，没有时为 null
        /// </summary>
        public static MemberCommon GetMember(Guid id)
        {
            string[] types = Enum.GetNames(typeof(MemberType));
            XElement element = EIIS.Extensions.Member.Members.DescendantsAndSelf()
                .FirstOrDefault(e => types.Contains(e.Name.LocalName) && new Guid(e.Attribute("ID").Value) == id);
            return element == null ? null : new MemberCommon(element);
        }
    }
}
