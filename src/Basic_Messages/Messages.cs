/*
 * Reads app messages through the LINQ to SQL context. Each method opens its own context and
 * disposes it before returning, so every query is run and copied into an array inside the using
 * block. GetUserValidMessages starts from one member's unexpired messages of one title, adds the
 * optional filters, then sorts and pages the result in the database. GetMessageTitle lists the
 * titles in use. Message is the mapped row of dbo.App_Messages and raises the change events that
 * the context's change tracking listens to.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Basic_Messages
{
    /// <summary>
    /// 消息
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// 成员某类消息中仍有效的消息
        /// </summary>
        /// <param name="memberId">成员ID</param>
        /// <param name="title">消息类别</param>
        /// <param name="keyword">标题包含的文字，null 为不限</param>
        /// <param name="validBefore">有效期不晚于此时间，null 为不限</param>
        /// <param name="start">跳过的条数</param>
        /// <param name="amount">取出的条数</param>
        public static Message[] GetUserValidMessages(Guid memberId, string title, string keyword, DateTime? validBefore, int start, int amount)
        {
            // The context is disposed when the block ends, so ToArray must run inside it; a
            // deferred query returned unevaluated would be run against a disposed context and
            // fail.
            using (MessagesDataClassesDataContext dc = new MessagesDataClassesDataContext())
            {
                // Taken once so the whole query compares against one instant; a message whose
                // ValidTime equals now still counts as valid.
                DateTime now = DateTime.Now;
                IQueryable<Message> messages = dc.Message.Where(m => m.MemberID == memberId && m.Title == title && m.ValidTime >= now);
                // Each Where only adds an AND condition to the SQL that ToArray later sends, so
                // skipping a filter leaves that column unrestricted.
                if (keyword != null)
                {
                    messages = messages.Where(m => m.Caption.Contains(keyword));
                }
                // Together with the lower bound now this gives a window; a validBefore earlier
                // than now matches nothing and yields an empty array.
                if (validBefore.HasValue)
                {
                    messages = messages.Where(m => m.ValidTime <= validBefore.Value);
                }
                // Latest expiry first, then paged: start 20 and amount 10 return the 21st to 30th
                // rows, and a start past the last row gives an empty array.
                return messages.OrderByDescending(m => m.ValidTime).Skip(start).Take(amount).ToArray();
            }
        }

        /// <summary>
        /// 所有消息类别
        /// </summary>
        public static string[] GetMessageTitle()
        {
            using (MessagesDataClassesDataContext dc = new MessagesDataClassesDataContext())
            {
                // Distinct and OrderBy both run in the database, so the order follows its
                // collation; titles of every member and of expired messages are included.
                return dc.Message.Select(m => m.Title).Distinct().OrderBy(t => t).ToArray();
            }
        }

        /// <summary>
        /// 消息：发给成员(MemberID)的一类(Title)消息，有效期至 ValidTime
        /// </summary>
        [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.App_Messages")]
        public partial class Message : INotifyPropertyChanging, INotifyPropertyChanged
        {
            /// <summary>
            /// PropertyChanging carries no property name here, so one shared instance with an empty
            /// name serves every setter without a new allocation.
            /// </summary>
            private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

            /// <summary>
            /// The Storage names in the column attributes point at these fields, so LINQ to SQL
            /// fills them directly when it loads a row, without running the setters or raising
            /// events.
            /// </summary>
            private System.Guid _ID;

            private System.Guid _MemberID;

            private string _Title;

            private string _Caption;

            private string _URL;

            private System.DateTime _ValidTime;

            public event PropertyChangingEventHandler PropertyChanging;

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Primary key; the context uses it to match loaded rows to tracked objects.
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
                    // Events fire only on a real change, Changing before the write and Changed
                    // after it with the property name; assigning the same value raises nothing.
                    if ((this._ID != value))
                    {
                        this.SendPropertyChanging();
                        this._ID = value;
                        this.SendPropertyChanged("ID");
                    }
                }
            }

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberID", DbType="UniqueIdentifier NOT NULL")]
            public System.Guid MemberID
            {
                get
                {
                    return this._MemberID;
                }
                set
                {
                    if ((this._MemberID != value))
                    {
                        this.SendPropertyChanging();
                        this._MemberID = value;
                        this.SendPropertyChanged("MemberID");
                    }
                }
            }

            /// <summary>
            /// Required column: CanBeNull=false, unlike URL.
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

            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Caption", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
            public string Caption
            {
                get
                {
                    return this._Caption;
                }
                set
                {
                    if ((this._Caption != value))
                    {
                        this.SendPropertyChanging();
                        this._Caption = value;
                        this.SendPropertyChanged("Caption");
                    }
                }
            }

            /// <summary>
            /// The only column that may be null.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_URL", DbType="NVarChar(1000)")]
            public string URL
            {
                get
                {
                    return this._URL;
                }
                set
                {
                    if ((this._URL != value))
                    {
                        this.SendPropertyChanging();
                        this._URL = value;
                        this.SendPropertyChanged("URL");
                    }
                }
            }

            /// <summary>
            /// Expiry time; GetUserValidMessages keeps rows with ValidTime at or after now.
            /// </summary>
            [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidTime", DbType="DateTime NOT NULL")]
            public System.DateTime ValidTime
            {
                get
                {
                    return this._ValidTime;
                }
                set
                {
                    if ((this._ValidTime != value))
                    {
                        this.SendPropertyChanging();
                        this._ValidTime = value;
                        this.SendPropertyChanged("ValidTime");
                    }
                }
            }

            /// <summary>
            /// Called before the field is written, so a listener such as the context can still read
            /// the old value.
            /// </summary>
            protected virtual void SendPropertyChanging()
            {
                if ((this.PropertyChanging != null))
                {
                    this.PropertyChanging(this, emptyChangingEventArgs);
                }
            }

            /// <summary>
            /// Unlike SendPropertyChanging, a new args object is made per call because it names the
            /// property.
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
}
