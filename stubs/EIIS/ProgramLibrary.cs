// Stand-in for the EIIS platform's program library: its update and delete events, and the deletion of a
// program, which raises the delete event for the handlers that keep member applications in step.
using System;
using System.Xml.Linq;

namespace EIIS.AccessResources
{
    /// <summary>
    /// 程序库
    /// </summary>
    public static class ProgramLibrary
    {
        public delegate void UpdateEventHandler(object sender, UpdateEventArgs e);

        public delegate void DeleteEventHandler(object sender, DeleteEventArgs e);

        public static event UpdateEventHandler OnUpdate;

        public static event DeleteEventHandler OnDelete;

        /// <summary>
        /// 删除程序
        /// </summary>
        /// <param name="program">程序元素，ID 属性为程序ID</param>
        public static void Delete(XElement program)
        {
            DeleteEventHandler handler = OnDelete;
            if (handler != null)
            {
                handler(null, new DeleteEventArgs(program));
            }
        }

        public class UpdateEventArgs : EventArgs
        {
        }

        public class DeleteEventArgs : EventArgs
        {
            public DeleteEventArgs(XElement program)
            {
                Program = program;
            }

            public XElement Program { get; private set; }
        }
    }
}
