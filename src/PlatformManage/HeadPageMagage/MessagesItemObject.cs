/*
 * Supplies the message-center block of a user's head page as XML. GetListDescribe lists one Item
 * per message title, carrying the title as Parameter and this class's Title as Source. A caller
 * then passes such a parameter to GetDataElement. That method fetches the signed-in user's valid
 * messages and builds a Datasheet element with one Row per message.
 */
using System;
using System.Linq;
using System.Web;
using System.Xml.Linq;

namespace PlatformManage.HeadPageMagage
{
    public class MessagesItemObject:IBaseItem
    {
        public string Title
        {
            get { return "MessageCenter"; }
        }

        public XElement GetDataElement(string parameter, int amount)
        {
            // Session["MemID"] must hold a Guid string; a missing entry or a malformed value
            // throws before any query runs.
            Basic_Messages.Messages.Message[] items = Basic_Messages.Messages.GetUserValidMessages(new Guid(System.Web.HttpContext.Current.Session["MemID"].ToString()),parameter,null,null,0,amount);
            // With no messages this returns null instead of an empty Datasheet, so callers must
            // check for it.
            if (items.Count() == 0) return null;           
            string icon="";
            XElement elemData = new XElement("Datasheet");
            XAttribute attrAttribute;           
            attrAttribute = new XAttribute("Title", parameter);
            elemData.Add(attrAttribute);
            attrAttribute = new XAttribute("More", string.Empty);
            elemData.Add(attrAttribute);                   
            attrAttribute = new XAttribute("Icon", icon);
            elemData.Add(attrAttribute);
            XElement elemRow;
            foreach (Basic_Messages.Messages.Message item in items)
            {
                elemRow = new XElement("Row");
                elemData.Add(elemRow);
                attrAttribute = new XAttribute("Caption", item.Caption);
                elemRow.Add(attrAttribute);
                attrAttribute = new XAttribute("Date", item.ValidTime);
                elemRow.Add(attrAttribute);
                // Opens the message URL in a window named ReadMessages, so later clicks reuse that
                // same window.
                attrAttribute = new XAttribute("Click", "window.open('"+item.URL+"','ReadMessages','fullscreen=0,toolbar=0,location=0,directories=0,status=0,menubar=0,scrollbars=1,resizable=1');");
                elemRow.Add(attrAttribute);
                attrAttribute = new XAttribute("NewIcon", string.Empty);
                elemRow.Add(attrAttribute);
            }
            return elemData;
        }

        public XElement GetListDescribe()
        {
            XElement elemItems = new XElement("Items",new XAttribute("Title","消息中心"));
            foreach (string title in Basic_Messages.Messages.GetMessageTitle())
            {
                elemItems.Add(new XElement("Item", new XAttribute("Title", title),new XAttribute("Parameter",title),new XAttribute("Source",Title)));
            }
            return elemItems;
        }
    }
}
