#pragma warning disable 1591

namespace Applications.ReportDesigner
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.App_Report_Table")]
	public partial class App_Report_Table : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private int _p_id;
		
		private string _table_name;
		
		private string _fields;
		
		private string _relation;
		
		private string _orderby;
		
		private string _f_orderby;
		
    #region 可扩展性方法定义
    partial void OnCreated();
    partial void OnidChanging(int value);
    partial void OnidChanged();
    partial void Onp_idChanging(int value);
    partial void Onp_idChanged();
    partial void Ontable_nameChanging(string value);
    partial void Ontable_nameChanged();
    partial void OnfieldsChanging(string value);
    partial void OnfieldsChanged();
    partial void OnrelationChanging(string value);
    partial void OnrelationChanged();
    partial void OnorderbyChanging(string value);
    partial void OnorderbyChanged();
    partial void Onf_orderbyChanging(string value);
    partial void Onf_orderbyChanged();
    #endregion
		
		public App_Report_Table()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p_id", DbType="Int NOT NULL")]
		public int p_id
		{
			get
			{
				return this._p_id;
			}
			set
			{
				if ((this._p_id != value))
				{
					this.Onp_idChanging(value);
					this.SendPropertyChanging();
					this._p_id = value;
					this.SendPropertyChanged("p_id");
					this.Onp_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_table_name", DbType="VarChar(100)")]
		public string table_name
		{
			get
			{
				return this._table_name;
			}
			set
			{
				if ((this._table_name != value))
				{
					this.Ontable_nameChanging(value);
					this.SendPropertyChanging();
					this._table_name = value;
					this.SendPropertyChanged("table_name");
					this.Ontable_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fields", DbType="VarChar(1000)")]
		public string fields
		{
			get
			{
				return this._fields;
			}
			set
			{
				if ((this._fields != value))
				{
					this.OnfieldsChanging(value);
					this.SendPropertyChanging();
					this._fields = value;
					this.SendPropertyChanged("fields");
					this.OnfieldsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_relation", DbType="VarChar(1000)")]
		public string relation
		{
			get
			{
				return this._relation;
			}
			set
			{
				if ((this._relation != value))
				{
					this.OnrelationChanging(value);
					this.SendPropertyChanging();
					this._relation = value;
					this.SendPropertyChanged("relation");
					this.OnrelationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderby", DbType="VarChar(1000)")]
		public string orderby
		{
			get
			{
				return this._orderby;
			}
			set
			{
				if ((this._orderby != value))
				{
					this.OnorderbyChanging(value);
					this.SendPropertyChanging();
					this._orderby = value;
					this.SendPropertyChanged("orderby");
					this.OnorderbyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_f_orderby", DbType="VarChar(1000)")]
		public string f_orderby
		{
			get
			{
				return this._f_orderby;
			}
			set
			{
				if ((this._f_orderby != value))
				{
					this.Onf_orderbyChanging(value);
					this.SendPropertyChanging();
					this._f_orderby = value;
					this.SendPropertyChanged("f_orderby");
					this.Onf_orderbyChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
