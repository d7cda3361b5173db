/*
 * Opens the application database through LINQ to SQL and exposes four entity tables for querying
 * and change tracking. Every constructor hands a connection and a mapping source to the
 * DataContext base, then runs the OnCreated hook. The connection can be the configured string, a
 * raw string or an IDbConnection. Because the hook runs last, any setup added there sees a fully
 * built context. Each table property calls GetTable on every access and returns the context's
 * table for that entity type.
 */
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace Applications.Project
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "EIISApplication_melriria")]
    public partial class ProjectDataClassesDataContext : System.Data.Linq.DataContext
    {
        /// <summary>
        /// This one instance is shared by all contexts built with the first three constructors. The
        /// last two constructors take their own mapping source, whose parameter hides this field by
        /// name.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        #region 可扩展性方法定义
        /// <summary>
        /// If no other part of the partial class implements OnCreated, the language removes every
        /// call to it.
        /// </summary>
        partial void OnCreated();
        #endregion

        /// <summary>
        /// If the EIISApplicationConnectionString entry is absent from configuration, the indexer
        /// yields null and reading ConnectionString throws.
        /// </summary>
        public ProjectDataClassesDataContext() :
                base(global::System.Configuration.ConfigurationManager.ConnectionStrings["EIISApplicationConnectionString"].ConnectionString, mappingSource)
        {
            OnCreated();
        }

        public ProjectDataClassesDataContext(string connection) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        public ProjectDataClassesDataContext(System.Data.IDbConnection connection) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        public ProjectDataClassesDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        public ProjectDataClassesDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        public System.Data.Linq.Table<ProjectDetail> ProjectDetail
        {
            get
            {
                return this.GetTable<ProjectDetail>();
            }
        }

        public System.Data.Linq.Table<Project_NJH> Project_NJH
        {
            get
            {
                return this.GetTable<Project_NJH>();
            }
        }

        public System.Data.Linq.Table<Project_YJH> Project_YJH
        {
            get
            {
                return this.GetTable<Project_YJH>();
            }
        }

        public System.Data.Linq.Table<ProjectInfo> ProjectInfo
        {
            get
            {
                return this.GetTable<ProjectInfo>();
            }
        }
    }
}
