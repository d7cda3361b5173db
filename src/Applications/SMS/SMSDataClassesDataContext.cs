/*
 * Maps the SMS tables for LINQ to SQL. SMSDataClassesDataContext opens the EIISApplication
 * database and exposes App_SMS_Task, the outgoing queue, and App_SMS_Receive, the received
 * messages. Manage drives them in order: disabled tasks are deleted; enabled tasks with IsSend
 * false are sent and get IsSend true and a SendTime; each received message becomes a new
 * App_SMS_Receive row. All entities raise PropertyChanging before and PropertyChanged after a real
 * change, which lets the context record originals and update only the changed columns.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Applications.SMS
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "EIISApplication")]
    public partial class SMSDataClassesDataContext : System.Data.Linq.DataContext
    {
        /// <summary>
        /// Static, so every context reuses one attribute mapping.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        #region 可扩展性方法定义
        /// <summary>
        /// Setup hook run at the end of the constructor. It does nothing unless another part of the
        /// class implements it.
        /// </summary>
        partial void OnCreated();
        #endregion

        /// <summary>
        /// The EIISApplicationConnectionString entry must exist in configuration, or this throws
        /// NullReferenceException.
        /// </summary>
        public SMSDataClassesDataContext() :
                base(global::System.Configuration.ConfigurationManager.ConnectionStrings["EIISApplicationConnectionString"].ConnectionString, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// Queue of outgoing messages that SendSMS reads and ClearDisabledTask prunes.
        /// </summary>
        public System.Data.Linq.Table<App_SMS_Task> App_SMS_Task
        {
            get
            {
                return this.GetTable<App_SMS_Task>();
            }
        }

        /// <summary>
        /// Received messages that ReceivSMS appends to; Manage never updates or deletes them.
        /// </summary>
        public System.Data.Linq.Table<App_SMS_Receive> App_SMS_Receive
        {
            get
            {
                return this.GetTable<App_SMS_Receive>();
            }
        }
    }

    /// <summary>
    /// 短信任务：Enabled 为 false 的任务已停用，IsSend 为 true 的已发送
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.App_SMS_Task")]
    public partial class App_SMS_Task : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name args reused for each PropertyChanging.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private System.Guid _ID;

        private string _Mobile;

        private string _Content;

        private bool _Enabled;

        private bool _IsSend;

        private System.Nullable<System.DateTime> _SendTime;

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A task is identified only by ID, so the same mobile and content can be queued more than
        /// once.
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
        /// Holds up to 50 characters and is passed to Sms.Modem.Send as it is.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mobile", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string Mobile
        {
            get
            {
                return this._Mobile;
            }
            set
            {
                if ((this._Mobile != value))
                {
                    this.SendPropertyChanging();
                    this._Mobile = value;
                    this.SendPropertyChanged("Mobile");
                }
            }
        }

        /// <summary>
        /// Unicode text of up to 1000 characters, never null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Content", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
        public string Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                if ((this._Content != value))
                {
                    this.SendPropertyChanging();
                    this._Content = value;
                    this.SendPropertyChanged("Content");
                }
            }
        }

        /// <summary>
        /// False takes the task out of sending and makes ClearDisabledTask delete it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enabled", DbType="Bit NOT NULL")]
        public bool Enabled
        {
            get
            {
                return this._Enabled;
            }
            set
            {
                if ((this._Enabled != value))
                {
                    this.SendPropertyChanging();
                    this._Enabled = value;
                    this.SendPropertyChanged("Enabled");
                }
            }
        }

        /// <summary>
        /// Set to true by SendSMS after a send, which stops the task from being picked again.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSend", DbType="Bit NOT NULL")]
        public bool IsSend
        {
            get
            {
                return this._IsSend;
            }
            set
            {
                if ((this._IsSend != value))
                {
                    this.SendPropertyChanging();
                    this._IsSend = value;
                    this.SendPropertyChanged("IsSend");
                }
            }
        }

        /// <summary>
        /// Null until SendSMS stores the local time of the send.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> SendTime
        {
            get
            {
                return this._SendTime;
            }
            set
            {
                // Nullable comparison: null to null counts as unchanged, and null to a time counts
                // as changed.
                if ((this._SendTime != value))
                {
                    this.SendPropertyChanging();
                    this._SendTime = value;
                    this.SendPropertyChanged("SendTime");
                }
            }
        }

        /// <summary>
        /// Runs before the field is overwritten so the context can keep the old value.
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
    /// 收到的短信
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.App_SMS_Receive")]
    public partial class App_SMS_Receive : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// ReceivSMS gives every row a new Guid, so the same text received twice becomes two rows.
        /// </summary>
        private System.Guid _ID;

        private string _Mobile;

        private string _Content;

        /// <summary>
        /// Taken from the message's own Time value, not from when the row was stored.
        /// </summary>
        private System.DateTime _ReceiveTime;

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

        /// <summary>
        /// Sender's number as given by the received message, up to 50 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mobile", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string Mobile
        {
            get
            {
                return this._Mobile;
            }
            set
            {
                if ((this._Mobile != value))
                {
                    this.SendPropertyChanging();
                    this._Mobile = value;
                    this.SendPropertyChanged("Mobile");
                }
            }
        }

        /// <summary>
        /// Same limits as a task's content: Unicode, up to 1000 characters, not null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Content", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
        public string Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                if ((this._Content != value))
                {
                    this.SendPropertyChanging();
                    this._Content = value;
                    this.SendPropertyChanged("Content");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceiveTime", DbType="DateTime NOT NULL")]
        public System.DateTime ReceiveTime
        {
            get
            {
                return this._ReceiveTime;
            }
            set
            {
                if ((this._ReceiveTime != value))
                {
                    this.SendPropertyChanging();
                    this._ReceiveTime = value;
                    this.SendPropertyChanged("ReceiveTime");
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

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
