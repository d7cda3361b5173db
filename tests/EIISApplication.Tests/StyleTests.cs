/*
 * Checks that deleting a program through ProgramLibrary removes every application installed from
 * it, wherever it sits in MemberApplication.xml. It covers a dept-level application and one inside
 * a person's Folder, and leaves an unrelated application alone. Each removal raises
 * MemberApplication.OnDelete. The dept removal comes first and carries the dept as Member; the
 * person-level removal carries a null Member. The handler is attached only around the delete and
 * detached in finally, because the event is static and would otherwise keep collecting in later
 * tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EIIS.AccessResources;
using EIIS.Extensions;
using Xunit;

namespace EIISApplication.Tests
{
    public class StyleTests
    {
        [Fact]
        public void DeletingAProgramDeletesTheApplicationsInstalledFromIt()
        {
            string appData = Hosting.NewFolder();
            Hosting.Request(appData);
            Guid dept = Guid.NewGuid(), personnel = Guid.NewGuid(), program = Guid.NewGuid();
            Guid deptApp = Guid.NewGuid(), otherApp = Guid.NewGuid(), personnelApp = Guid.NewGuid();
            new XElement("Dept", new XAttribute("ID", Guid.NewGuid()),
                new XElement("Dept", new XAttribute("ID", dept), new XAttribute("Name", "办公室"),
                    new XElement("Personnel", new XAttribute("ID", personnel), new XAttribute("Name", "张三"))))
                .Save(Path.Combine(appData, "Members.xml"));
            // The dept holds two applications, only one from the program being deleted. The
            // person's application is nested one level deeper, inside a Folder.
            new XElement("Applications",
                new XElement("Dept", new XAttribute("ID", dept), App(deptApp, program), App(otherApp, Guid.NewGuid())),
                new XElement("Personnel", new XAttribute("ID", personnel), new XElement("Folder", App(personnelApp, program))))
                .Save(Path.Combine(appData, "MemberApplication.xml"));
            List<MemberApplication.DeleteEventArgs> deleted = new List<MemberApplication.DeleteEventArgs>();
            MemberApplication.DeleteEventHandler handler = (sender, e) => deleted.Add(e);
            MemberApplication.OnDelete += handler;
            try
            {
                // The application starts as a page starts it: Share's static constructor registers Style.
                Assert.NotNull(Share.YzUnitRootId);
                // Only the program's ID attribute is given, so the match is made on ProgramID
                // alone.
                ProgramLibrary.Delete(new XElement("Program", new XAttribute("ID", program)));
            }
            finally
            {
                MemberApplication.OnDelete -= handler;
            }

            // Only the application from the other program is left anywhere in the tree.
            Assert.Equal(new string[] { otherApp.ToString() },
                MemberApplication.Application.Descendants("Application").Select(a => a.Attribute("ID").Value).ToArray());
            Assert.Equal(2, deleted.Count);
            Assert.Equal(dept, deleted[0].Member.ID);
            Assert.Equal("办公室", deleted[0].Member.Name);
            Assert.Equal(deptApp.ToString(), deleted[0].Application.Attribute("ID").Value);
            // The person-level deletion reports no Member, unlike the dept-level one.
            Assert.Null(deleted[1].Member);
            Assert.Equal(personnelApp.ToString(), deleted[1].Application.Attribute("ID").Value);
        }

        private static XElement App(Guid id, Guid program)
        {
            return new XElement("Application", new XAttribute("ID", id), new XAttribute("ProgramID", program));
        }
    }
}
