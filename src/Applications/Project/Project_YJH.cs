/*
 * Maps each row of the dbo.Project_YJH table to one object for LINQ to SQL, using the same field,
 * property and notification scheme as Project_NJH. It shares every Project_NJH column except
 * SndLjwctzje and XinXiangJd, and adds jhMonth, TudiFyje, jhContent, ChunZaiWenTi, Xxtsyjjjjd and
 * QianQiSxBljd; its Wcqk column is NVarChar(MAX) instead of VarChar(1000). Each setter raises
 * PropertyChanging, stores the value and raises PropertyChanged, but only when the new value
 * differs from the stored one. Rows loaded through the mapper fill the Storage fields directly, so
 * those loads raise no events.
 */
namespace Applications.Project
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Table binds the class to dbo.Project_YJH; the Storage name in each Column attribute must
    /// match a field below exactly, or the mapping cannot reach the value.
    /// </summary>
    [Table(Name="dbo.Project_YJH")]
    public class Project_YJH : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single static argument object with an empty name serves every PropertyChanging raise
        /// on all instances, so listeners see that a change is coming but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        /// <summary>
        /// Fields are declared in a different order from the properties; order has no effect, since
        /// the mapping goes by each Column's Storage name.
        /// </summary>
        private int _jhMonth;
        private decimal _TudiFyje;
        private string _ChunZaiWenTi;
        private string _Xxtsyjjjjd;
        private string _QianQiSxBljd;
        private bool _yzshflag;
        private string _yzyj;
        private bool _zgbmshflag;
        private string _zgbmyj;
        private bool _fgwshflag;
        private string _fgwyj;
        private string _fjPath;
        private Guid _IndexID;
        private int _jhYear;
        private decimal _tzje;
        private decimal _dwje;
        private string _explain;
        private decimal _Sjtzje;
        private decimal _Sjdwje;
        private DateTime _createTime;
        private Guid _createMemID;
        private string _jhContent;
        private string _Wcqk;
        private Guid _ProjectID;
        /// <summary>
        /// Fired in pairs around each real change: PropertyChanging first, while the old value is
        /// still in place, then PropertyChanged with the property name.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Creates an object with all fields at their type defaults and no events raised; NOT NULL
        /// columns need values before the object is inserted.
        /// </summary>
        public Project_YJH()
        {
        }

        /// <summary>
        /// Primary key used by LINQ to SQL to tie this object to its row; overwriting it on a
        /// tracked object changes which row later updates or deletes target.
        /// </summary>
        [Column(Storage = "_IndexID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid IndexID
        {
            get
            {
                return this._IndexID;
            }
            set
            {
                // Returns early on an equal value, so assigning the current key again raises no
                // events and leaves nothing marked as modified.
                if (this._IndexID != value)
                {
                    // Raised before the store so a listener can still capture the old value; the
                    // field write and the PropertyChanged raise follow in that order.
                    this.SendPropertyChanging();
                    this._IndexID = value;
                    this.SendPropertyChanged("IndexID");
                }
            }
        }

        [Column(Storage="_ProjectID", DbType="UniqueIdentifier NOT NULL")]
        public Guid ProjectID
        {
            get
            {
                return this._ProjectID;
            }
            set
            {
                if (this._ProjectID != value)
                {
                    this.SendPropertyChanging();
                    this._ProjectID = value;
                    this.SendPropertyChanged("ProjectID");
                }
            }
        }

        [Column(Storage="_jhYear", DbType="Int NOT NULL")]
        public int jhYear
        {
            get
            {
                return this._jhYear;
            }
            set
            {
                if (this._jhYear != value)
                {
                    this.SendPropertyChanging();
                    this._jhYear = value;
                    this.SendPropertyChanged("jhYear");
                }
            }
        }

        /// <summary>
        /// Int NOT NULL with no range check in the setter, so any int value is accepted here and
        /// sent to the column unchanged.
        /// </summary>
        [Column(Storage="_jhMonth", DbType="Int NOT NULL")]
        public int jhMonth
        {
            get
            {
                return this._jhMonth;
            }
            set
            {
                if (this._jhMonth != value)
                {
                    this.SendPropertyChanging();
                    this._jhMonth = value;
                    this.SendPropertyChanged("jhMonth");
                }
            }
        }

        /// <summary>
        /// NOT NULL money column; because the guard uses decimal equality, going from 12.50m to
        /// 12.5m is treated as no change and the stored 12.50m is kept.
        /// </summary>
        [Column(Storage="_tzje", DbType="Money NOT NULL")]
        public decimal tzje
        {
            get
            {
                return this._tzje;
            }
            set
            {
                if (this._tzje != value)
                {
                    this.SendPropertyChanging();
                    this._tzje = value;
                    this.SendPropertyChanged("tzje");
                }
            }
        }

        [Column(Storage="_dwje", DbType="Money NOT NULL")]
        public decimal dwje
        {
            get
            {
                return this._dwje;
            }
            set
            {
                if (this._dwje != value)
                {
                    this.SendPropertyChanging();
                    this._dwje = value;
                    this.SendPropertyChanged("dwje");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) and nullable, matching the explain column of Project_NJH.
        /// </summary>
        [Column(Storage="_explain", DbType="NVarChar(MAX)")]
        public string explain
        {
            get
            {
                return this._explain;
            }
            set
            {
                if (this._explain != value)
                {
                    this.SendPropertyChanging();
                    this._explain = value;
                    this.SendPropertyChanged("explain");
                }
            }
        }

        [Column(Storage="_Sjtzje", DbType="Money NOT NULL")]
        public decimal Sjtzje
        {
            get
            {
                return this._Sjtzje;
            }
            set
            {
                if (this._Sjtzje != value)
                {
                    this.SendPropertyChanging();
                    this._Sjtzje = value;
                    this.SendPropertyChanged("Sjtzje");
                }
            }
        }

        [Column(Storage="_Sjdwje", DbType="Money NOT NULL")]
        public decimal Sjdwje
        {
            get
            {
                return this._Sjdwje;
            }
            set
            {
                if (this._Sjdwje != value)
                {
                    this.SendPropertyChanging();
                    this._Sjdwje = value;
                    this.SendPropertyChanged("Sjdwje");
                }
            }
        }

        /// <summary>
        /// Non-nullable DateTime with no default here, so an unset object holds default(DateTime),
        /// which is what an insert would send for this NOT NULL column.
        /// </summary>
        [Column(Storage="_createTime", DbType="DateTime NOT NULL")]
        public DateTime createTime
        {
            get
            {
                return this._createTime;
            }
            set
            {
                if (this._createTime != value)
                {
                    this.SendPropertyChanging();
                    this._createTime = value;
                    this.SendPropertyChanged("createTime");
                }
            }
        }

        [Column(Storage="_createMemID", DbType="UniqueIdentifier NOT NULL")]
        public Guid createMemID
        {
            get
            {
                return this._createMemID;
            }
            set
            {
                if (this._createMemID != value)
                {
                    this.SendPropertyChanging();
                    this._createMemID = value;
                    this.SendPropertyChanged("createMemID");
                }
            }
        }

        /// <summary>
        /// Money NOT NULL column that Project_NJH does not have; same guard and event order as the
        /// other amount columns.
        /// </summary>
        [Column(Storage="_TudiFyje", DbType="Money NOT NULL")]
        public decimal TudiFyje
        {
            get
            {
                return this._TudiFyje;
            }
            set
            {
                if (this._TudiFyje != value)
                {
                    this.SendPropertyChanging();
                    this._TudiFyje = value;
                    this.SendPropertyChanged("TudiFyje");
                }
            }
        }

        /// <summary>
        /// Nullable NVarChar(MAX) text; the guard compares contents, so swapping null for an empty
        /// string counts as a change and raises both events.
        /// </summary>
        [Column(Storage="_jhContent", DbType="NVarChar(MAX)")]
        public string jhContent
        {
            get
            {
                return this._jhContent;
            }
            set
            {
                if (this._jhContent != value)
                {
                    this.SendPropertyChanging();
                    this._jhContent = value;
                    this.SendPropertyChanged("jhContent");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) here, while Project_NJH maps its Wcqk to VarChar(1000); code copying
        /// values between the two classes moves text from the wider column into the narrower one.
        /// </summary>
        [Column(Storage="_Wcqk", DbType="NVarChar(MAX)")]
        public string Wcqk
        {
            get
            {
                return this._Wcqk;
            }
            set
            {
                if (this._Wcqk != value)
                {
                    this.SendPropertyChanging();
                    this._Wcqk = value;
                    this.SendPropertyChanged("Wcqk");
                }
            }
        }

        /// <summary>
        /// Nullable NVarChar(MAX) text column; the setter stores whatever string it receives,
        /// including null, with no trimming or length check.
        /// </summary>
        [Column(Storage="_ChunZaiWenTi", DbType="NVarChar(MAX)")]
        public string ChunZaiWenTi
        {
            get
            {
                return this._ChunZaiWenTi;
            }
            set
            {
                if (this._ChunZaiWenTi != value)
                {
                    this.SendPropertyChanging();
                    this._ChunZaiWenTi = value;
                    this.SendPropertyChanged("ChunZaiWenTi");
                }
            }
        }

        /// <summary>
        /// Same shape as the neighbouring text columns: nullable NVarChar(MAX), equality guard,
        /// then changing, store, changed.
        /// </summary>
        [Column(Storage="_Xxtsyjjjjd", DbType="NVarChar(MAX)")]
        public string Xxtsyjjjjd
        {
            get
            {
                return this._Xxtsyjjjjd;
            }
            set
            {
                if (this._Xxtsyjjjjd != value)
                {
                    this.SendPropertyChanging();
                    this._Xxtsyjjjjd = value;
                    this.SendPropertyChanged("Xxtsyjjjjd");
                }
            }
        }

        /// <summary>
        /// Nullable NVarChar(MAX) column; like every setter here, equal content raises no events.
        /// </summary>
        [Column(Storage="_QianQiSxBljd", DbType="NVarChar(MAX)")]
        public string QianQiSxBljd
        {
            get
            {
                return this._QianQiSxBljd;
            }
            set
            {
                if (this._QianQiSxBljd != value)
                {
                    this.SendPropertyChanging();
                    this._QianQiSxBljd = value;
                    this.SendPropertyChanged("QianQiSxBljd");
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL flag paired with the yzyj text column; zgbmshflag with zgbmyj and fgwshflag
        /// with fgwyj follow the same flag-plus-VarChar(2000) pattern.
        /// </summary>
        [Column(Storage="_yzshflag", DbType="Bit NOT NULL")]
        public bool yzshflag
        {
            get
            {
                return this._yzshflag;
            }
            set
            {
                if (this._yzshflag != value)
                {
                    this.SendPropertyChanging();
                    this._yzshflag = value;
                    this.SendPropertyChanged("yzshflag");
                }
            }
        }

        /// <summary>
        /// VarChar(2000) without NOT NULL, so null may be stored; length is not checked in the
        /// setter.
        /// </summary>
        [Column(Storage="_yzyj", DbType="VarChar(2000)")]
        public string yzyj
        {
            get
            {
                return this._yzyj;
            }
            set
            {
                if (this._yzyj != value)
                {
                    this.SendPropertyChanging();
                    this._yzyj = value;
                    this.SendPropertyChanged("yzyj");
                }
            }
        }

        /// <summary>
        /// Non-nullable bool matching a Bit NOT NULL column; a new object starts at false.
        /// </summary>
        [Column(Storage="_zgbmshflag", DbType="Bit NOT NULL")]
        public bool zgbmshflag
        {
            get
            {
                return this._zgbmshflag;
            }
            set
            {
                if (this._zgbmshflag != value)
                {
                    this.SendPropertyChanging();
                    this._zgbmshflag = value;
                    this.SendPropertyChanged("zgbmshflag");
                }
            }
        }

        [Column(Storage="_zgbmyj", DbType="VarChar(2000)")]
        public string zgbmyj
        {
            get
            {
                return this._zgbmyj;
            }
            set
            {
                if (this._zgbmyj != value)
                {
                    this.SendPropertyChanging();
                    this._zgbmyj = value;
                    this.SendPropertyChanged("zgbmyj");
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL flag for the fgw pair; assigning the value already held is ignored by the
        /// guard.
        /// </summary>
        [Column(Storage="_fgwshflag", DbType="Bit NOT NULL")]
        public bool fgwshflag
        {
            get
            {
                return this._fgwshflag;
            }
            set
            {
                if (this._fgwshflag != value)
                {
                    this.SendPropertyChanging();
                    this._fgwshflag = value;
                    this.SendPropertyChanged("fgwshflag");
                }
            }
        }

        [Column(Storage="_fgwyj", DbType="VarChar(2000)")]
        public string fgwyj
        {
            get
            {
                return this._fgwyj;
            }
            set
            {
                if (this._fgwyj != value)
                {
                    this.SendPropertyChanging();
                    this._fgwyj = value;
                    this.SendPropertyChanged("fgwyj");
                }
            }
        }

        /// <summary>
        /// Nullable VarChar(MAX); the setter keeps the string exactly as given.
        /// </summary>
        [Column(Storage="_fjPath", DbType="VarChar(MAX)")]
        public string fjPath
        {
            get
            {
                return this._fjPath;
            }
            set
            {
                if (this._fjPath != value)
                {
                    this.SendPropertyChanging();
                    this._fjPath = value;
                    this.SendPropertyChanged("fjPath");
                }
            }
        }

        /// <summary>
        /// A new PropertyChangedEventArgs is built for each raise and nothing happens without
        /// subscribers; the name passed must match the property for listeners keyed on names.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Sends the shared empty-name arguments; it is virtual so a subclass can add behaviour
        /// that runs before any field is overwritten.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
    }
}
