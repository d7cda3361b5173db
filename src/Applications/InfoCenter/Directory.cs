/*
 * Reads information center sections and their documents. The Directory singleton answers lookups
 * by section ID, and Manage lists all sections as XML. Every call opens its own
 * InfoCenterDataClassesDataContext and disposes it before returning, so results are loaded first
 * and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Applications.InfoCenter
{
    /// <summary>
    /// 信息中心栏目
    /// </summary>
    public class Directory
    {
        /// <summary>
        /// The only instance; the private constructor keeps others from being made.
        /// </summary>
        public static readonly Directory Instance = new Directory();

        private Directory()
        {
        }

        /// <summary>
        /// 栏目名称，栏目不存在时为空字符串
        /// </summary>
        public string GetTitleById(Guid id)
        {
            using (InfoCenterDataClassesDataContext dc = new InfoCenterDataClassesDataContext())
            {
                // FirstOrDefault yields null when no section has this ID, and ?? turns that into
                // an empty string.
                return dc.App_InfoCenter_Directory.Where(d => d.ID == id).Select(d => d.Title).FirstOrDefault() ?? string.Empty;
            }
        }

        /// <summary>
        /// 栏目代码，栏目不存在或没有代码时为空字符串
        /// </summary>
        public string GetCodeById(Guid id)
        {
            using (InfoCenterDataClassesDataContext dc = new InfoCenterDataClassesDataContext())
            {
                return dc.App_InfoCenter_Directory.Where(d => d.ID == id).Select(d => d.Code).FirstOrDefault() ?? string.Empty;
            }
        }

        /// <summary>
        /// 栏目中的文档(按发布日期从新到旧)，没有文档时为 null
        /// </summary>
        public List<App_InfoCenter_Document> GetDocumentsById(Guid id)
        {
            using (InfoCenterDataClassesDataContext dc = new InfoCenterDataClassesDataContext())
            {
                // ToList loads the rows before the context is disposed. Callers must test for null
                // rather than for an empty list.
                List<App_InfoCenter_Document> documents = dc.App_InfoCenter_Document.Where(d => d.DirectoryID == id).OrderByDescending(d => d.PDate).ToList();
                return documents.Count == 0 ? null : documents;
            }
        }
    }

    /// <summary>
    /// 信息中心管理
    /// </summary>
    public static class Manage
    {
        /// <summary>
        /// 所有栏目：&lt;Directories&gt; 下每个栏目一个 &lt;Directory ID="" Title="" Code=""/&gt;
        /// </summary>
        public static System.Xml.Linq.XElement DirectoryXElement
        {
            get
            {
                using (InfoCenterDataClassesDataContext dc = new InfoCenterDataClassesDataContext())
                {
                    // ToArray loads the sections before Select, so the XML is built in memory. A
                    // null Code becomes an empty string because XAttribute rejects a null value.
                    return new System.Xml.Linq.XElement("Directories", dc.App_InfoCenter_Directory.OrderBy(d => d.Title).ToArray().Select(d =>
                        new System.Xml.Linq.XElement("Directory", new System.Xml.Linq.XAttribute("ID", d.ID), new System.Xml.Linq.XAttribute("Title", d.Title), new System.Xml.Linq.XAttribute("Code", d.Code ?? string.Empty))));
                }
            }
        }
    }
}
