/*
 * Maps the App_Mail_Size table for LINQ to SQL. App_MailDataClassesDataContext opens the
 * EIISApplication database named by the EIISApplicationConnectionString setting and exposes the
 * table, and App_Mail_Size holds one row per member with three byte counts. The entity's setters
 * raise PropertyChanging before and PropertyChanged after each real change. This lets the context
 * record the original value first and write only changed rows on SubmitChanges.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Applications.EMail
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "EIISApplication")]
    public partial class App_MailDataClassesDataContext : System.Data.Linq.DataContext
    {
        /// <summary>
        /// Shared by every instance, so the attribute mapping is read once rather than for each new
        /// context.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        #region 可扩展性方法定义
        /// <summary>
        /// Hook for another part of the partial class to run setup. With no implementing part, the
        /// call in the constructor does nothing.
        /// </summary>
        partial void OnCreated();
        #endregion

        /// <summary>
        /// Throws NullReferenceException when configuration has no EIISApplicationConnectionString
        /// entry, because the indexer returns null for an unknown name.
        /// </summary>
        public App_MailDataClassesDataContext() :
                base(global::System.Configuration.ConfigurationManager.ConnectionStrings["EIISApplicationConnectionString"].ConnectionString, mappingSource)
        {
            OnCreated();
        }

        public System.Data.Linq.Table<App_Mail_Size> App_Mail_Size
        {
            get
            {
                // Each read returns the context's table. Queries on it run against the database
                // only when enumerated.
                return this.GetTable<App_Mail_Size>();
            }
        }
    }

    /// <summary>
    /// 邮箱容量(单位：字节)，MemberID 为 Guid.Empty 的行是默认容量
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.App_Mail_Size")]
    public partial class App_Mail_Size : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is sent for every change, so no event
        /// args are allocated per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private System.Guid _MemberID;

        private long _MaxSize;

        private long _UseSize;

        private long _UnuseSize;

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// MemberID is the only key column, so there is at most one size row per member.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MemberID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid MemberID
        {
            get
            {
                return this._MemberID;
            }
            set
            {
                // Setting the same value does nothing: no events fire and the context sees no
                // change.
                if ((this._MemberID != value))
                {
                    this.SendPropertyChanging();
                    this._MemberID = value;
                    this.SendPropertyChanged("MemberID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MaxSize", DbType = "BigInt NOT NULL")]
        public long MaxSize
        {
            get
            {
                return this._MaxSize;
            }
            set
            {
                if ((this._MaxSize != value))
                {
                    this.SendPropertyChanging();
                    this._MaxSize = value;
                    this.SendPropertyChanged("MaxSize");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UseSize", DbType = "BigInt NOT NULL")]
        public long UseSize
        {
            get
            {
                return this._UseSize;
            }
            set
            {
                if ((this._UseSize != value))
                {
                    this.SendPropertyChanging();
                    this._UseSize = value;
                    this.SendPropertyChanged("UseSize");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnuseSize", DbType = "BigInt NOT NULL")]
        public long UnuseSize
        {
            get
            {
                return this._UnuseSize;
            }
            set
            {
                if ((this._UnuseSize != value))
                {
                    this.SendPropertyChanging();
                    this._UnuseSize = value;
                    this.SendPropertyChanged("UnuseSize");
                }
            }
        }

        /// <summary>
        /// Raised before the field is overwritten so a listener can still read the old value.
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
}
