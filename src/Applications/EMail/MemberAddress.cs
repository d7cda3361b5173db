/*
 * Builds address book entries from organization XML and compares organization elements by their ID
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Applications.EMail
{
    /// <summary>
    /// 地址簿中的一个人员
    /// </summary>
    public class MemberAddress
    {
        /// <param name="member">组织结构中的人员元素</param>
        public MemberAddress(XElement member)
        {
            // The element must carry an ID attribute in Guid form. A missing one throws
            // NullReferenceException, and a malformed one throws FormatException.
            MemID = new Guid(member.Attribute("ID").Value);
            // AncestorsAndSelf starts at the element and walks upward, so the nearest CityCode
            // wins. For example, a person under a unit with 010 inside one with 020 gets 010.
            XElement city = member.AncestorsAndSelf().FirstOrDefault(it => it.Attribute("CityCode") != null);
            CityCode = city == null ? string.Empty : city.Attribute("CityCode").Value;
        }

        /// <summary>
        /// 人员ID
        /// </summary>
        public Guid MemID { get; private set; }

        /// <summary>
        /// 人员或其最近上级的城市代码，都没有时为空字符串
        /// </summary>
        public string CityCode { get; private set; }
    }

    /// <summary>
    /// 按 ID 属性比较组织结构元素
    /// </summary>
    public class CompareXElement : IEqualityComparer<XElement>
    {
        public bool Equals(XElement x, XElement y)
        {
            // Two elements that both lack ID compare equal, and both hash as the empty string.
            return (string)x.Attribute("ID") == (string)y.Attribute("ID");
        }

        public int GetHashCode(XElement obj)
        {
            return ((string)obj.Attribute("ID") ?? string.Empty).GetHashCode();
        }
    }
}
