// Stand-in for the EIIS platform's member applications: the applications installed for members, kept as
// Application elements (ID, ProgramID) under the member element that owns them, in the XML file that
// appSetting EIIS.MemberApplicationFile names.
using System;
using System.Linq;
using System.Xml.Linq;

namespace EIIS.Extensions
{
    /// <summary>
    /// 成员应用
    /// </summary>
    public static class MemberApplication
    {
        public delegate void DeleteEventHandler(object sender, DeleteEventArgs e);

        /// <summary>
        /// 成员应用删除事件
        /// </summary>
        public static event DeleteEventHandler OnDelete;

        /// <summary>
        /// 所有成员应用
        /// </summary>
        public static XElement Application
        {
            get { return XElement.Load(Settings.GetFile("EIIS.MemberApplicationFile")); }
        }

        /// <summary>
        /// 引发成员应用删除事件
        /// </summary>
        public static void OnDeleteEventHandler(DeleteEventArgs e)
        {
            DeleteEventHandler handler = OnDelete;
            if (handler != null)
            {
                handler(null, e);
            }
        }

        public class DeleteEventArgs : EventArgs
        {
            public DeleteEventArgs(EIIS.Members.MemberCommon member, XElement application)
            {
                Member = member;
                Application = application;
            }

            /// <summary>
            /// 应用所属成员，人员的应用为 null
            /// </summary>
            public EIIS.Members.MemberCommon Member { get; private set; }

            /// <summary>
            /// 删除前的应用
            /// </summary>
            public XElement Application { get; private set; }
        }
    }
}

namespace EIIS.MemberApplication
{
    /// <summary>
    /// 成员应用实例
    /// </summary>
    public static class Instance
    {
        public static Application GetApplication(Guid id)
        {
            return new Application(id);
        }
    }

    /// <summary>
    /// 一个成员应用
    /// </summary>
    public class Application
    {
        private readonly Guid id;

        internal Application(Guid id)
        {
            this.id = id;
        }

        public XElement ToXElement()
        {
            return new XElement(Find(EIIS.Extensions.MemberApplication.Application));
        }

        /// <summary>
        /// 从成员应用文件中删除
        /// </summary>
        public void Delete()
        {
            XElement applications = EIIS.Extensions.MemberApplication.Application;
            Find(applications).Remove();
            applications.Save(Settings.GetFile("EIIS.MemberApplicationFile"));
        }

        private XElement Find(XElement applications)
        {
            return applications.Descendants("Application").Single(a => new Guid(a.Attribute("ID").Value) == id);
        }
    }
}
