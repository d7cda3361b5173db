/*
 * Maps the information center's two tables for LINQ to SQL. InfoCenterDataClassesDataContext
 * connects to the EIISApplication database and exposes App_InfoCenter_Directory for sections and
 * App_InfoCenter_Document for documents. Documents point to their section through DirectoryID. No
 * association is mapped, so queries filter on that ID themselves. Every entity setter fires
 * PropertyChanging and then PropertyChanged only when the value actually changes, which is how a
 * context tracks edits for SubmitChanges.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Applications.InfoCenter
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "EIISApplication")]
    public partial class InfoCenterDataClassesDataContext : System.Data.Linq.DataContext
    {
        /// <summary>
        /// Shared by all context instances, so the attribute mapping is built once.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        #region 可扩展性方法定义
        /// <summary>
        /// Optional setup hook that the constructor calls last. It does nothing unless another part
        /// of the partial class implements it.
        /// </summary>
        partial void OnCreated();
        #endregion

        /// <summary>
        /// Reads EIISApplicationConnectionString from configuration each time a context is made. An
        /// absent entry throws NullReferenceException.
        /// </summary>
        public InfoCenterDataClassesDataContext() :
                base(global::System.Configuration.ConfigurationManager.ConnectionStrings["EIISApplicationConnectionString"].ConnectionString, mappingSource)
        {
            OnCreated();
        }

        public System.Data.Linq.Table<App_InfoCenter_Directory> App_InfoCenter_Directory
        {
            get
            {
                // Both table properties return the context's own tables, so queries through one
                // context share its identity cache and change tracking.
                return this.GetTable<App_InfoCenter_Directory>();
            }
        }

        public System.Data.Linq.Table<App_InfoCenter_Document> App_InfoCenter_Document
        {
            get
            {
                return this.GetTable<App_InfoCenter_Document>();
            }
        }
    }

    /// <summary>
    /// 信息中心栏目
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.App_InfoCenter_Directory")]
    public partial class App_InfoCenter_Directory : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name args, reused for every PropertyChanging this type raises.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private System.Guid _ID;

        private string _Title;

        private string _Code;

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// ID is the sole key, and Directory looks sections up by it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Title may not be null in the database; Manage also sorts sections by it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                if ((this._Title != value))
                {
                    this.SendPropertyChanging();
                    this._Title = value;
                    this.SendPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// Code is the only nullable text column of a section, which is why readers substitute an
        /// empty string for null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="VarChar(100)")]
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                // Unchanged values are skipped, so no events fire and the row is not marked as
                // modified.
                if ((this._Code != value))
                {
                    this.SendPropertyChanging();
                    this._Code = value;
                    this.SendPropertyChanged("Code");
                }
            }
        }

        /// <summary>
        /// Called before the field changes so change tracking can keep the original value.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// 信息中心文档
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.App_InfoCenter_Document")]
    public partial class App_InfoCenter_Document : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private System.Guid _ID;

        /// <summary>
        /// Not a key. It matches App_InfoCenter_Directory.ID, and GetDocumentsById filters on it.
        /// </summary>
        private System.Guid _DirectoryID;

        private string _Title;

        private System.DateTime _PDate;

        private System.DateTime _DisabledDate;

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DirectoryID", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid DirectoryID
        {
            get
            {
                return this._DirectoryID;
            }
            set
            {
                if ((this._DirectoryID != value))
                {
                    this.SendPropertyChanging();
                    this._DirectoryID = value;
                    this.SendPropertyChanged("DirectoryID");
                }
            }
        }

        /// <summary>
        /// Document titles hold up to 500 characters, against 200 for section titles.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                if ((this._Title != value))
                {
                    this.SendPropertyChanging();
                    this._Title = value;
                    this.SendPropertyChanged("Title");
                }
            }
        }

        /// <summary>
        /// PDate orders a section's documents newest first in GetDocumentsById.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PDate", DbType="DateTime NOT NULL")]
        public System.DateTime PDate
        {
            get
            {
                return this._PDate;
            }
            set
            {
                if ((this._PDate != value))
                {
                    this.SendPropertyChanging();
                    this._PDate = value;
                    this.SendPropertyChanged("PDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisabledDate", DbType="DateTime NOT NULL")]
        public System.DateTime DisabledDate
        {
            get
            {
                return this._DisabledDate;
            }
            set
            {
                if ((this._DisabledDate != value))
                {
                    this.SendPropertyChanging();
                    this._DisabledDate = value;
                    this.SendPropertyChanged("DisabledDate");
                }
            }
        }

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Each event carries the property's name so listeners can tell which column changed.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
