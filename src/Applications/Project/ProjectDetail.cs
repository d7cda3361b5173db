/*
 * Maps one row of the dbo.ProjectDetail table for LINQ to SQL and reports every property change to
 * listeners. Each column is held in a private backing field that its mapping attribute names as
 * Storage, so LINQ to SQL fills the fields directly when it loads rows, while code that sets a
 * public property goes through a setter. Each setter compares the new value with the current one
 * and, only when they differ, raises PropertyChanging, stores the value, and then raises
 * PropertyChanged with the property's name. A DataContext that tracks the entity relies on that
 * order to capture the old state before the field is overwritten.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Applications.Project {
	/// <summary>
	/// The mapped name includes the dbo schema. The class declares no association attributes, so
	/// ProjectID is only a plain column here and any link to another table has to be made in
	/// queries.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProjectDetail")]
	public class ProjectDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every object and every property, so the changing notification
		/// always carries an empty property name. A listener learns only that something on this
		/// object is about to change, not which member, and no arguments are allocated per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the primary-key column. The constructor assigns nothing, so a new
		/// instance keeps the Guid type's default in this field and in _ProjectID until a caller
		/// sets them.
		/// </summary>
		private System.Guid _IndexID;
		
		private System.Guid _ProjectID;
		
		/// <summary>
		/// The fields from here on repeat one block of six per prefix (lx_ba, ky, ks, gh, hp, gd,
		/// cs): nullable DateTime for sjsj and tjsj, VarChar text for unit, wh and tjyy, and
		/// NVarChar text for fjpath. Nullable dates let a missing value round-trip as NULL instead
		/// of as some default date.
		/// </summary>
		private System.Nullable<System.DateTime> _lx_ba_sjsj;
		
		private string _lx_ba_unit;
		
		private string _lx_ba_wh;
		
		private System.Nullable<System.DateTime> _lx_ba_tjsj;
		
		private string _lx_ba_tjyy;
		
		private string _lx_ba_fjpath;
		
		private System.Nullable<System.DateTime> _ky_sjsj;
		
		private string _ky_unit;
		
		private string _ky_wh;
		
		private System.Nullable<System.DateTime> _ky_tjsj;
		
		private string _ky_tjyy;
		
		private string _ky_fjpath;
		
		private System.Nullable<System.DateTime> _ks_sjsj;
		
		private string _ks_unit;
		
		private string _ks_wh;
		
		private System.Nullable<System.DateTime> _ks_tjsj;
		
		private string _ks_tjyy;
		
		private string _ks_fjpath;
		
		private System.Nullable<System.DateTime> _gh_sjsj;
		
		private string _gh_unit;
		
		private string _gh_wh;
		
		private System.Nullable<System.DateTime> _gh_tjsj;
		
		private string _gh_tjyy;
		
		private string _gh_fjpath;
		
		private System.Nullable<System.DateTime> _hp_sjsj;
		
		private string _hp_unit;
		
		private string _hp_wh;
		
		private System.Nullable<System.DateTime> _hp_tjsj;
		
		private string _hp_tjyy;
		
		private string _hp_fjpath;
		
		private System.Nullable<System.DateTime> _gd_sjsj;
		
		private string _gd_unit;
		
		private string _gd_wh;
		
		private System.Nullable<System.DateTime> _gd_tjsj;
		
		private string _gd_tjyy;
		
		private string _gd_fjpath;
		
		private System.Nullable<System.DateTime> _cs_sjsj;
		
		private string _cs_unit;
		
		private string _cs_wh;
		
		private System.Nullable<System.DateTime> _cs_tjsj;
		
		private string _cs_tjyy;
		
		private string _cs_fjpath;
		
		/// <summary>
		/// These three map to NVarChar(MAX) columns, so unlike the grouped text fields they carry
		/// no declared length limit.
		/// </summary>
		private string _gcjssshzlgl;
		
		private string _wzcghzjapsy;
		
		private string _ztb;
		
		/// <summary>
		/// Raised with emptyChangingEventArgs just before a field is written. LINQ to SQL
		/// subscribes to it so it can snapshot the entity's original values on the first
		/// modification.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field is written, with the exact property name, so data bindings can
		/// refresh just that member.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sets no fields, so every nullable date and every string starts as null, which LINQ to
		/// SQL sends as NULL on insert.
		/// </summary>
		public ProjectDetail()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey makes this the value LINQ to SQL uses as the object's identity in its
		/// tracking cache and in the WHERE clause of generated updates and deletes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IndexID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid IndexID
		{
			get
			{
				return this._IndexID;
			}
			set
			{
				// Guid comparison is by value, so assigning the same key again raises no events
				// and leaves the entity unmodified in the tracker's eyes.
				if ((this._IndexID != value))
				{
					// Changing fires before the assignment so a listening tracker can copy the
					// original value. If the two lines were swapped, the tracker would record the
					// new value as the old one.
					this.SendPropertyChanging();
					this._IndexID = value;
					// The string must match the property name exactly, or listeners bound to
					// IndexID will not see the change.
					this.SendPropertyChanged("IndexID");
				}
			}
		}
		
		/// <summary>
		/// This column is declared NOT NULL but is not part of the key. Because the field is a
		/// non-nullable Guid, there is always some value to send for it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProjectID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid ProjectID
		{
			get
			{
				return this._ProjectID;
			}
			set
			{
				if ((this._ProjectID != value))
				{
					this.SendPropertyChanging();
					this._ProjectID = value;
					this.SendPropertyChanged("ProjectID");
				}
			}
		}
		
		/// <summary>
		/// DateTime maps to the SQL Server datetime type, whose range is narrower than .NET
		/// DateTime, so a value such as DateTime.MinValue is rejected when changes are submitted. A
		/// null value is stored as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lx_ba_sjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> lx_ba_sjsj
		{
			get
			{
				return this._lx_ba_sjsj;
			}
			set
			{
				// Lifted comparison on Nullable<DateTime>: null against null counts as equal and
				// raises nothing, null against a date counts as different, and two dates are
				// compared by ticks only, ignoring Kind. For example, a Utc value with the same
				// ticks as the stored Local value raises no events.
				if ((this._lx_ba_sjsj != value))
				{
					this.SendPropertyChanging();
					this._lx_ba_sjsj = value;
					this.SendPropertyChanged("lx_ba_sjsj");
				}
			}
		}
		
		/// <summary>
		/// VarChar(200) is a non-Unicode column, so characters outside the database code page may
		/// not survive. The setter does not check length, so a 201-character value is stored in
		/// memory and only fails once the database receives it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lx_ba_unit", DbType="VarChar(200)")]
		public string lx_ba_unit
		{
			get
			{
				return this._lx_ba_unit;
			}
			set
			{
				// String != compares contents, not references, so a new string with the same text
				// raises nothing. null and an empty string count as different, so switching
				// between them fires both events.
				if ((this._lx_ba_unit != value))
				{
					this.SendPropertyChanging();
					this._lx_ba_unit = value;
					this.SendPropertyChanged("lx_ba_unit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lx_ba_wh", DbType="VarChar(200)")]
		public string lx_ba_wh
		{
			get
			{
				return this._lx_ba_wh;
			}
			set
			{
				if ((this._lx_ba_wh != value))
				{
					this.SendPropertyChanging();
					this._lx_ba_wh = value;
					this.SendPropertyChanged("lx_ba_wh");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lx_ba_tjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> lx_ba_tjsj
		{
			get
			{
				return this._lx_ba_tjsj;
			}
			set
			{
				if ((this._lx_ba_tjsj != value))
				{
					this.SendPropertyChanging();
					this._lx_ba_tjsj = value;
					this.SendPropertyChanged("lx_ba_tjsj");
				}
			}
		}
		
		/// <summary>
		/// In the lx_ba, ky, ks, gh and hp groups the tjyy column allows 500 characters. In gd_tjyy
		/// and cs_tjyy it allows only 200.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lx_ba_tjyy", DbType="VarChar(500)")]
		public string lx_ba_tjyy
		{
			get
			{
				return this._lx_ba_tjyy;
			}
			set
			{
				if ((this._lx_ba_tjyy != value))
				{
					this.SendPropertyChanging();
					this._lx_ba_tjyy = value;
					this.SendPropertyChanged("lx_ba_tjyy");
				}
			}
		}
		
		/// <summary>
		/// The fjpath columns are Unicode NVarChar(2000), ten times the limit of unit and wh. A
		/// 2000-character value fits; 2001 characters exceeds the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lx_ba_fjpath", DbType="NVarChar(2000)")]
		public string lx_ba_fjpath
		{
			get
			{
				return this._lx_ba_fjpath;
			}
			set
			{
				if ((this._lx_ba_fjpath != value))
				{
					this.SendPropertyChanging();
					this._lx_ba_fjpath = value;
					this.SendPropertyChanged("lx_ba_fjpath");
				}
			}
		}
		
		/// <summary>
		/// The ky block repeats the lx_ba layout field for field: two nullable dates, three VarChar
		/// texts and one NVarChar fjpath, each with the same compare-then-notify setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ky_sjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> ky_sjsj
		{
			get
			{
				return this._ky_sjsj;
			}
			set
			{
				if ((this._ky_sjsj != value))
				{
					this.SendPropertyChanging();
					this._ky_sjsj = value;
					this.SendPropertyChanged("ky_sjsj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ky_unit", DbType="VarChar(200)")]
		public string ky_unit
		{
			get
			{
				return this._ky_unit;
			}
			set
			{
				if ((this._ky_unit != value))
				{
					this.SendPropertyChanging();
					this._ky_unit = value;
					this.SendPropertyChanged("ky_unit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ky_wh", DbType="VarChar(200)")]
		public string ky_wh
		{
			get
			{
				return this._ky_wh;
			}
			set
			{
				if ((this._ky_wh != value))
				{
					this.SendPropertyChanging();
					this._ky_wh = value;
					this.SendPropertyChanged("ky_wh");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ky_tjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> ky_tjsj
		{
			get
			{
				return this._ky_tjsj;
			}
			set
			{
				if ((this._ky_tjsj != value))
				{
					this.SendPropertyChanging();
					this._ky_tjsj = value;
					this.SendPropertyChanged("ky_tjsj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ky_tjyy", DbType="VarChar(500)")]
		public string ky_tjyy
		{
			get
			{
				return this._ky_tjyy;
			}
			set
			{
				if ((this._ky_tjyy != value))
				{
					this.SendPropertyChanging();
					this._ky_tjyy = value;
					this.SendPropertyChanged("ky_tjyy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ky_fjpath", DbType="NVarChar(2000)")]
		public string ky_fjpath
		{
			get
			{
				return this._ky_fjpath;
			}
			set
			{
				if ((this._ky_fjpath != value))
				{
					this.SendPropertyChanging();
					this._ky_fjpath = value;
					this.SendPropertyChanged("ky_fjpath");
				}
			}
		}
		
		/// <summary>
		/// The ks block has the same six columns and limits as ky, including a 500-character tjyy.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ks_sjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> ks_sjsj
		{
			get
			{
				return this._ks_sjsj;
			}
			set
			{
				if ((this._ks_sjsj != value))
				{
					this.SendPropertyChanging();
					this._ks_sjsj = value;
					this.SendPropertyChanged("ks_sjsj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ks_unit", DbType="VarChar(200)")]
		public string ks_unit
		{
			get
			{
				return this._ks_unit;
			}
			set
			{
				if ((this._ks_unit != value))
				{
					this.SendPropertyChanging();
					this._ks_unit = value;
					this.SendPropertyChanged("ks_unit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ks_wh", DbType="VarChar(200)")]
		public string ks_wh
		{
			get
			{
				return this._ks_wh;
			}
			set
			{
				if ((this._ks_wh != value))
				{
					this.SendPropertyChanging();
					this._ks_wh = value;
					this.SendPropertyChanged("ks_wh");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ks_tjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> ks_tjsj
		{
			get
			{
				return this._ks_tjsj;
			}
			set
			{
				if ((this._ks_tjsj != value))
				{
					this.SendPropertyChanging();
					this._ks_tjsj = value;
					this.SendPropertyChanged("ks_tjsj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ks_tjyy", DbType="VarChar(500)")]
		public string ks_tjyy
		{
			get
			{
				return this._ks_tjyy;
			}
			set
			{
				if ((this._ks_tjyy != value))
				{
					this.SendPropertyChanging();
					this._ks_tjyy = value;
					this.SendPropertyChanged("ks_tjyy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ks_fjpath", DbType="NVarChar(2000)")]
		public string ks_fjpath
		{
			get
			{
				return this._ks_fjpath;
			}
			set
			{
				if ((this._ks_fjpath != value))
				{
					this.SendPropertyChanging();
					this._ks_fjpath = value;
					this.SendPropertyChanged("ks_fjpath");
				}
			}
		}
		
		/// <summary>
		/// The gh block follows the same layout; its tjyy is still VarChar(500).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gh_sjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> gh_sjsj
		{
			get
			{
				return this._gh_sjsj;
			}
			set
			{
				if ((this._gh_sjsj != value))
				{
					this.SendPropertyChanging();
					this._gh_sjsj = value;
					this.SendPropertyChanged("gh_sjsj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gh_unit", DbType="VarChar(200)")]
		public string gh_unit
		{
			get
			{
				return this._gh_unit;
			}
			set
			{
				if ((this._gh_unit != value))
				{
					this.SendPropertyChanging();
					this._gh_unit = value;
					this.SendPropertyChanged("gh_unit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gh_wh", DbType="VarChar(200)")]
		public string gh_wh
		{
			get
			{
				return this._gh_wh;
			}
			set
			{
				if ((this._gh_wh != value))
				{
					this.SendPropertyChanging();
					this._gh_wh = value;
					this.SendPropertyChanged("gh_wh");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gh_tjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> gh_tjsj
		{
			get
			{
				return this._gh_tjsj;
			}
			set
			{
				if ((this._gh_tjsj != value))
				{
					this.SendPropertyChanging();
					this._gh_tjsj = value;
					this.SendPropertyChanged("gh_tjsj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gh_tjyy", DbType="VarChar(500)")]
		public string gh_tjyy
		{
			get
			{
				return this._gh_tjyy;
			}
			set
			{
				if ((this._gh_tjyy != value))
				{
					this.SendPropertyChanging();
					this._gh_tjyy = value;
					this.SendPropertyChanged("gh_tjyy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gh_fjpath", DbType="NVarChar(2000)")]
		public string gh_fjpath
		{
			get
			{
				return this._gh_fjpath;
			}
			set
			{
				if ((this._gh_fjpath != value))
				{
					this.SendPropertyChanging();
					this._gh_fjpath = value;
					this.SendPropertyChanged("gh_fjpath");
				}
			}
		}
		
		/// <summary>
		/// The hp block is the last one whose tjyy allows 500 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hp_sjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> hp_sjsj
		{
			get
			{
				return this._hp_sjsj;
			}
			set
			{
				if ((this._hp_sjsj != value))
				{
					this.SendPropertyChanging();
					this._hp_sjsj = value;
					this.SendPropertyChanged("hp_sjsj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hp_unit", DbType="VarChar(200)")]
		public string hp_unit
		{
			get
			{
				return this._hp_unit;
			}
			set
			{
				if ((this._hp_unit != value))
				{
					this.SendPropertyChanging();
					this._hp_unit = value;
					this.SendPropertyChanged("hp_unit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hp_wh", DbType="VarChar(200)")]
		public string hp_wh
		{
			get
			{
				return this._hp_wh;
			}
			set
			{
				if ((this._hp_wh != value))
				{
					this.SendPropertyChanging();
					this._hp_wh = value;
					this.SendPropertyChanged("hp_wh");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hp_tjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> hp_tjsj
		{
			get
			{
				return this._hp_tjsj;
			}
			set
			{
				if ((this._hp_tjsj != value))
				{
					this.SendPropertyChanging();
					this._hp_tjsj = value;
					this.SendPropertyChanged("hp_tjsj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hp_tjyy", DbType="VarChar(500)")]
		public string hp_tjyy
		{
			get
			{
				return this._hp_tjyy;
			}
			set
			{
				if ((this._hp_tjyy != value))
				{
					this.SendPropertyChanging();
					this._hp_tjyy = value;
					this.SendPropertyChanged("hp_tjyy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hp_fjpath", DbType="NVarChar(2000)")]
		public string hp_fjpath
		{
			get
			{
				return this._hp_fjpath;
			}
			set
			{
				if ((this._hp_fjpath != value))
				{
					this.SendPropertyChanging();
					this._hp_fjpath = value;
					this.SendPropertyChanged("hp_fjpath");
				}
			}
		}
		
		/// <summary>
		/// The gd block matches the earlier dates, unit, wh and fjpath, but differs in its tjyy
		/// length further down.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gd_sjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> gd_sjsj
		{
			get
			{
				return this._gd_sjsj;
			}
			set
			{
				if ((this._gd_sjsj != value))
				{
					this.SendPropertyChanging();
					this._gd_sjsj = value;
					this.SendPropertyChanged("gd_sjsj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gd_unit", DbType="VarChar(200)")]
		public string gd_unit
		{
			get
			{
				return this._gd_unit;
			}
			set
			{
				if ((this._gd_unit != value))
				{
					this.SendPropertyChanging();
					this._gd_unit = value;
					this.SendPropertyChanged("gd_unit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gd_wh", DbType="VarChar(200)")]
		public string gd_wh
		{
			get
			{
				return this._gd_wh;
			}
			set
			{
				if ((this._gd_wh != value))
				{
					this.SendPropertyChanging();
					this._gd_wh = value;
					this.SendPropertyChanged("gd_wh");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gd_tjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> gd_tjsj
		{
			get
			{
				return this._gd_tjsj;
			}
			set
			{
				if ((this._gd_tjsj != value))
				{
					this.SendPropertyChanging();
					this._gd_tjsj = value;
					this.SendPropertyChanged("gd_tjsj");
				}
			}
		}
		
		/// <summary>
		/// Unlike the first five groups, this tjyy column is VarChar(200). A 300-character value
		/// that fits lx_ba_tjyy would be too long here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gd_tjyy", DbType="VarChar(200)")]
		public string gd_tjyy
		{
			get
			{
				return this._gd_tjyy;
			}
			set
			{
				if ((this._gd_tjyy != value))
				{
					this.SendPropertyChanging();
					this._gd_tjyy = value;
					this.SendPropertyChanged("gd_tjyy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gd_fjpath", DbType="NVarChar(2000)")]
		public string gd_fjpath
		{
			get
			{
				return this._gd_fjpath;
			}
			set
			{
				if ((this._gd_fjpath != value))
				{
					this.SendPropertyChanging();
					this._gd_fjpath = value;
					this.SendPropertyChanged("gd_fjpath");
				}
			}
		}
		
		/// <summary>
		/// The cs block mirrors gd, including the shorter tjyy column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cs_sjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> cs_sjsj
		{
			get
			{
				return this._cs_sjsj;
			}
			set
			{
				if ((this._cs_sjsj != value))
				{
					this.SendPropertyChanging();
					this._cs_sjsj = value;
					this.SendPropertyChanged("cs_sjsj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cs_unit", DbType="VarChar(200)")]
		public string cs_unit
		{
			get
			{
				return this._cs_unit;
			}
			set
			{
				if ((this._cs_unit != value))
				{
					this.SendPropertyChanging();
					this._cs_unit = value;
					this.SendPropertyChanged("cs_unit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cs_wh", DbType="VarChar(200)")]
		public string cs_wh
		{
			get
			{
				return this._cs_wh;
			}
			set
			{
				if ((this._cs_wh != value))
				{
					this.SendPropertyChanging();
					this._cs_wh = value;
					this.SendPropertyChanged("cs_wh");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cs_tjsj", DbType="DateTime")]
		public System.Nullable<System.DateTime> cs_tjsj
		{
			get
			{
				return this._cs_tjsj;
			}
			set
			{
				if ((this._cs_tjsj != value))
				{
					this.SendPropertyChanging();
					this._cs_tjsj = value;
					this.SendPropertyChanged("cs_tjsj");
				}
			}
		}
		
		/// <summary>
		/// This column is VarChar(200) like gd_tjyy, not VarChar(500) like the other tjyy columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cs_tjyy", DbType="VarChar(200)")]
		public string cs_tjyy
		{
			get
			{
				return this._cs_tjyy;
			}
			set
			{
				if ((this._cs_tjyy != value))
				{
					this.SendPropertyChanging();
					this._cs_tjyy = value;
					this.SendPropertyChanged("cs_tjyy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cs_fjpath", DbType="NVarChar(2000)")]
		public string cs_fjpath
		{
			get
			{
				return this._cs_fjpath;
			}
			set
			{
				if ((this._cs_fjpath != value))
				{
					this.SendPropertyChanging();
					this._cs_fjpath = value;
					this.SendPropertyChanged("cs_fjpath");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) has no fixed limit. The setter's != still compares the whole text,
		/// scanning two long equal strings to the end before deciding that nothing changed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gcjssshzlgl", DbType="NVarChar(MAX)")]
		public string gcjssshzlgl
		{
			get
			{
				return this._gcjssshzlgl;
			}
			set
			{
				if ((this._gcjssshzlgl != value))
				{
					this.SendPropertyChanging();
					this._gcjssshzlgl = value;
					this.SendPropertyChanged("gcjssshzlgl");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_wzcghzjapsy", DbType="NVarChar(MAX)")]
		public string wzcghzjapsy
		{
			get
			{
				return this._wzcghzjapsy;
			}
			set
			{
				if ((this._wzcghzjapsy != value))
				{
					this.SendPropertyChanging();
					this._wzcghzjapsy = value;
					this.SendPropertyChanged("wzcghzjapsy");
				}
			}
		}
		
		/// <summary>
		/// Like the other MAX columns, a null here is written as NULL and an empty string as an
		/// empty value, and the setter treats the two as different.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ztb", DbType="NVarChar(MAX)")]
		public string ztb
		{
			get
			{
				return this._ztb;
			}
			set
			{
				if ((this._ztb != value))
				{
					this.SendPropertyChanging();
					this._ztb = value;
					this.SendPropertyChanged("ztb");
				}
			}
		}
		
		/// <summary>
		/// Protected and virtual so a subclass can extend the notification. Listeners cannot tell
		/// which property is changing, because the shared arguments name none.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// An event with no handlers is null, so invoking it without this check would throw
			// NullReferenceException. With no subscribers, a set simply writes the field.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new arguments on each call carrying the name it is given. Nothing here checks
		/// that the name belongs to a real property, so each setter's literal must be kept in step
		/// with the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
