/*
 * Context for the member system tables, giving contact groups and recent contacts in the
 * EIISApplication database named by EIISApplicationConnectionString. ContactGroup and
 * RecentContact each open one per query.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Applications.MemberSystem
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "EIISApplication")]
    public partial class MemberSystemDataClassesDataContext : System.Data.Linq.DataContext
    {
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        #region 可扩展性方法定义
        partial void OnCreated();
        #endregion

        /// <summary>
        /// Fails with NullReferenceException if that connection string is not configured.
        /// </summary>
        public MemberSystemDataClassesDataContext() :
                base(global::System.Configuration.ConfigurationManager.ConnectionStrings["EIISApplicationConnectionString"].ConnectionString, mappingSource)
        {
            OnCreated();
        }

        public System.Data.Linq.Table<ContactGroup> ContactGroup
        {
            get
            {
                return this.GetTable<ContactGroup>();
            }
        }

        public System.Data.Linq.Table<RecentContact> RecentContact
        {
            get
            {
                return this.GetTable<RecentContact>();
            }
        }
    }
}
