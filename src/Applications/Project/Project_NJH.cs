/*
 * Maps each row of the dbo.Project_NJH table to one object for LINQ to SQL, with every column held
 * in a private field and exposed through a property. Each setter compares the new value with the
 * stored one and, only when they differ, raises PropertyChanging, stores the value and then raises
 * PropertyChanged with the property's name. A DataContext that tracks this object can use the
 * changing notice to note that it is about to be modified and the changed notice to see which
 * column moved. Loading from the database fills the fields directly through the Storage mappings,
 * so no events fire during materialisation.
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
    /// The Table attribute binds the class to dbo.Project_NJH; each Column attribute below names
    /// its backing field through Storage, so LINQ to SQL reads and writes the fields and skips the
    /// setters when loading rows.
    /// </summary>
    [Table(Name="dbo.Project_NJH")]
    public class Project_NJH : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared, immutable argument object with an empty property name is reused for every
        /// PropertyChanging event on every instance, so no allocation happens per assignment;
        /// listeners therefore learn only that the object is about to change, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        /// <summary>
        /// Backing fields hold the column values; the C# defaults (false, 0, null, default
        /// DateTime, default Guid) stand until a setter or the mapper assigns them, and code
        /// outside the mapper should go through the properties so the events fire.
        /// </summary>
        private bool _fgwshflag;
        private string _fgwyj;
        private string _fjPath;
        private Guid _IndexID;
        private int _jhYear;
        private decimal _SndLjwctzje;
        private decimal _tzje;
        private decimal _dwje;
        private string _XinXiangJd;
        private string _explain;
        private decimal _Sjtzje;
        private decimal _Sjdwje;
        private string _Wcqk;
        private DateTime _createTime;
        private Guid _createMemID;
        private bool _yzshflag;
        private string _yzyj;
        private bool _zgbmshflag;
        private string _zgbmyj;
        private Guid _ProjectID;
        /// <summary>
        /// Raised by SendPropertyChanging before a field is overwritten and by SendPropertyChanged
        /// after it, in that order, for each assignment that changes a value.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Leaves all fields at their type defaults and raises no events; callers set the NOT NULL
        /// columns before inserting.
        /// </summary>
        public Project_NJH()
        {
        }

        /// <summary>
        /// IsPrimaryKey makes this the row's identity for LINQ to SQL, which uses it to match
        /// objects to rows on update and delete, so changing it on a tracked object alters which
        /// row the object refers to.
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
                // The guard keeps no-op assignments silent: assigning the value already held
                // raises neither event and leaves the object unmarked as changed.
                if (this._IndexID != value)
                {
                    // Changing is raised while the field still holds the old value, so a listener
                    // can still read the prior state; swapping these two calls would hand it the
                    // new value instead.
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

        /// <summary>
        /// Plain int column with no range check here; any int, including zero or negative values,
        /// is stored and sent as given.
        /// </summary>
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
        /// Money column marked NOT NULL, so the non-nullable decimal matches it; SQL Server money
        /// keeps four fractional digits, so a value with more digits may not read back unchanged.
        /// </summary>
        [Column(Storage="_SndLjwctzje", DbType="Money NOT NULL")]
        public decimal SndLjwctzje
        {
            get
            {
                return this._SndLjwctzje;
            }
            set
            {
                // Decimal equality ignores scale: with 5.00m stored, assigning 5.0m compares
                // equal, raises no events and keeps 5.00m in the field.
                if (this._SndLjwctzje != value)
                {
                    this.SendPropertyChanging();
                    this._SndLjwctzje = value;
                    this.SendPropertyChanged("SndLjwctzje");
                }
            }
        }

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
        /// VarChar(500) without NOT NULL, so null is allowed; the setter does no length check,
        /// leaving any limit to the database.
        /// </summary>
        [Column(Storage="_XinXiangJd", DbType="VarChar(500)")]
        public string XinXiangJd
        {
            get
            {
                return this._XinXiangJd;
            }
            set
            {
                // String != compares contents, so assigning an equal string stays silent, but null
                // and an empty string differ and moving between them raises both events.
                if (this._XinXiangJd != value)
                {
                    this.SendPropertyChanging();
                    this._XinXiangJd = value;
                    this.SendPropertyChanged("XinXiangJd");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) stores Unicode text without a fixed length, unlike the VarChar columns
        /// here.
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

        /// <summary>
        /// Another NOT NULL money column with the same equality guard and scale behaviour as
        /// SndLjwctzje.
        /// </summary>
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
        /// VarChar(1000) and nullable; the same-named column in Project_YJH is NVarChar(MAX), so
        /// text that fits one may not fit the other.
        /// </summary>
        [Column(Storage="_Wcqk", DbType="VarChar(1000)")]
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
        /// DateTime NOT NULL with no default assigned here, so a new object carries
        /// default(DateTime) until a value is set.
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
        /// Bit NOT NULL flag; it sits beside the VarChar(2000) yzyj text column, and the zgbm and
        /// fgw pairs below follow the same flag-plus-text shape.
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
        /// VarChar(MAX) and nullable; the value is stored as given with no format check.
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
        /// Builds a new PropertyChangedEventArgs carrying the given name on each call and does
        /// nothing when no handler is attached; the setters pass the property name as a literal, so
        /// renaming a property means updating its string too.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Passes the shared empty-name arguments instead of the property name; being virtual, a
        /// subclass can override it to add work before any field is overwritten.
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
