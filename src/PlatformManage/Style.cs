/*
 * Reacts to programs being removed from ProgramLibrary. The static constructor subscribes the
 * handlers, and the delete handler removes every member application built on the deleted program
 * and raises the member-application delete event for each one.
 */
using EIIS.AccessResources;
using EIIS.Extensions;
using EIIS.JobSchedulers;
using System;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using EIIS.Members;

namespace PlatformManage
{
    public static class Style
    {
        static Style()
        {
            
            ProgramLibrary.OnUpdate += new ProgramLibrary.UpdateEventHandler(ProgramLibrary_OnUpdate);
            ProgramLibrary.OnDelete += new ProgramLibrary.DeleteEventHandler(ProgramLibrary_OnDelete);
        }



        /// <summary>
        /// Calling Init touches the class, which runs the static constructor and so subscribes the
        /// handlers; it does nothing else.
        /// </summary>
        public static void Init() { }

        public static void ProgramLibrary_OnDelete(object sender, ProgramLibrary.DeleteEventArgs e)
        {
            var ProgramID = e.Program.Attribute("ID").Value;

            // Finds every Application element whose ProgramID equals the deleted program's ID.
            var ProgramApplications = from Item in MemberApplication.Application.Descendants("Application")
                                      where Item.Attribute("ProgramID").Value == ProgramID
                                      select Item;


            foreach (var ProgramApplication in ProgramApplications)
            {
                var Application = EIIS.MemberApplication.Instance.GetApplication(new Guid(ProgramApplication.Attribute("ID").Value));
                // The XML snapshot is taken before Delete so the event can still report what was
                // removed.
                var old=Application.ToXElement();
                Application.Delete();


                string[] tmpMemberType=Enum.GetNames(typeof(EIIS.Members.MemberType));

                

               // Ancestors runs from the nearest to the farthest element, so this picks the
               // closest enclosing element named after a MemberType value.
               var Xparent=ProgramApplication.Ancestors().Where(x=>tmpMemberType.Contains(x.Name.LocalName)).FirstOrDefault();

               EIIS.Members.MemberCommon Member = null;

               // For a Personnel ancestor no member is looked up, and the event is raised with a
               // null member.
               if (Xparent.Name != "Personnel")
               { 
                Member = EIIS.Members.Instance.GetMember(new Guid( Xparent.Attribute("ID").Value));
               } 

               MemberApplication.OnDeleteEventHandler(new  MemberApplication.DeleteEventArgs(Member, old));
            }

           
        }

        public static void ProgramLibrary_OnUpdate(object sender, ProgramLibrary.UpdateEventArgs e)
        {

        }
    }
}
