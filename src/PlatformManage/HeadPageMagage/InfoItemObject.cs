/*
 * Supplies home-page content from InfoCenter directories through IBaseItem. GetListDescribe builds
 * the list of choosable directories by running the directory XML through an XSL sheet and tagging
 * each Item with this provider's Title. GetDataElement turns one chosen directory into a Datasheet
 * element: a header with title, code and a More link, plus up to a given number of current
 * documents as Row elements. Both methods read HttpContext.Current, so they work only while a web
 * request is being handled.
 */
using System;
using System.Xml;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Xsl;
using EIIS.AccessResources;

using System.IO;
using System.Text;

namespace PlatformManage.HeadPageMagage
{ 

    public class InfoItemObject : IBaseItem
    {

        public string Title
        {
            get
            {
                return "InfoCenter";
            }
        }

        public XElement GetDataElement(string parameter,int amount)
        {
            // LinkID identifies the directory whose title, code and documents are shown.
            var LinkID = Share.ID.GetIdByString(parameter);
            var Directory = Applications.InfoCenter.Directory.Instance;

            var MyInfos = System.Web.HttpContext.Current.Session["OnLineUser"] as EIIS.OnLineUser;
            // An amount of zero yields only the header element, with no rows and never null. Its
            // More attribute holds script that opens the directory page.
            if (amount == 0)
            {
                return new XElement("Datasheet",
                              new XAttribute("Title", Directory.GetTitleById(LinkID)),
                              new XAttribute("Code", Directory.GetCodeById(LinkID)),
                              new XAttribute("More", "window.open('/Applications/InfoCenter/Default.aspx?ID=" + LinkID + "','ReadInfo','fullscreen=0,toolbar=0,location=0,directories=0,status=0,menubar=0,scrollbars=1,resizable=1');return false;"),
                              new XAttribute("Icon", string.Empty));
            }
            else
            {
                var documents = Directory.GetDocumentsById(LinkID);
                if (documents != null)
                {
                    // Keeps documents whose DisabledDate is now or later, in the order the
                    // directory returns them, and takes at most amount of them. A negative amount
                    // takes none, which leads to null.
                    var items = documents.Where(d => d.DisabledDate >= DateTime.Now).Select(d => new { d.ID, d.Title, d.PDate }).Take(amount).ToArray();
                    if (items.Length > 0)
                    {
                        var result = new XElement("Datasheet",
                              new XAttribute("Title", Directory.GetTitleById(LinkID)),
                              new XAttribute("Code", Directory.GetCodeById(LinkID)),
                              new XAttribute("More", "window.open('/Applications/InfoCenter/Default.aspx?ID=" + LinkID + "','ReadInfo','fullscreen=0,toolbar=0,location=0,directories=0,status=0,menubar=0,scrollbars=1,resizable=1');return false;"),
                              new XAttribute("Icon", string.Empty));
                        // A row gets the new icon only when its document was published within the
                        // last 24 hours. A document published 23 hours ago gets it; one published
                        // 25 hours ago does not.
                        DateTime NewDate = DateTime.Now.AddDays(-1);
                        foreach (var item in items)
                        {
                            result.Add(new XElement("Row"
                                , new XAttribute("Caption", item.Title)
                                , new XAttribute("Date", item.PDate)
                                , new XAttribute("Click", "window.open('/Applications/InfoCenter/Content.aspx?ID=" + item.ID.ToString() + "','ReadInfo','fullscreen=0,toolbar=0,location=0,directories=0,status=0,menubar=0,scrollbars=1,resizable=1');")
                                , new XAttribute("NewIcon", NewDate >= item.PDate ? string.Empty : "/Applications/InfoCenter/images/new.gif")));
                        }

                        return  result;
                    }
                }
                // Null means there is no document list or no current document, so callers must
                // expect a missing element.
                return null;
            }
        }

        public XElement GetListDescribe()
        {

            // Transforms the serialized InfoCenter directory XML with the XSL sheet and parses the
            // output back into an element.
            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(System.Web.HttpContext.Current.Server.MapPath("/App_Code/PlatformManage/HeadPageMagage/InfoItemObject.xsl"));
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);
            TextReader textReader = new StringReader(Applications.InfoCenter.Manage.DirectoryXElement.ToString());
            XmlReader reader = XmlReader.Create(textReader);
            xslt.Transform(reader, writer);
            var result = XElement.Parse(sb.ToString());

            // Each Item gets Source set to the value Title returns, so every listed entry carries
            // this provider's name.
            foreach (XElement item in result.Descendants("Item"))
            {
                item.Add(new XAttribute("Source", this.Title));
            }

            return result;

        }
    }
}
