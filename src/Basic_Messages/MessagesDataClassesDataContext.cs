/*
 * LINQ to SQL context for the EIISApplication database: the mapping is read once from attributes
 * into a shared static source, the connection string comes from configuration, and Message exposes
 * the App_Messages table.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Basic_Messages
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "EIISApplication")]
    public partial class MessagesDataClassesDataContext : System.Data.Linq.DataContext
    {
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        #region 可扩展性方法定义
        partial void OnCreated();
        #endregion

        /// <summary>
        /// A missing connection string entry makes the indexer give null, so construction throws.
        /// </summary>
        public MessagesDataClassesDataContext() :
                base(global::System.Configuration.ConfigurationManager.ConnectionStrings["EIISApplicationConnectionString"].ConnectionString, mappingSource)
        {
            OnCreated();
        }

        public System.Data.Linq.Table<Messages.Message> Message
        {
            get
            {
                return this.GetTable<Messages.Message>();
            }
        }
    }
}
