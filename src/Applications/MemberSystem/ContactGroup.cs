/*
 * Maps the App_RecentContact_Group table, the named groups owned by a member through MemberID that
 * RecentContact rows refer to by GroupID. It also looks up one group by its ID.
 */
namespace Applications.MemberSystem
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.App_RecentContact_Group")]
	public class ContactGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused empty-name args for every PropertyChanging event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _ID;
		
		private string _Name;
		
		private System.Guid _MemberID;
		
    public event PropertyChangingEventHandler PropertyChanging;
		
    public event PropertyChangedEventHandler PropertyChanged;
		
		public ContactGroup()
		{
		}
		
		/// <summary>
		/// ID is the key that RecentContact.GroupID points to.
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
		/// Name allows up to 8000 non-Unicode characters and cannot be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(8000) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		/// <summary>
		/// Owner of the group. It is not part of the key, so one member can have many groups.
		/// </summary>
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
		
		/// <summary>
		/// 按ID获取联系组，没有时为 null
		/// </summary>
		public static ContactGroup GetGroupByID(Guid id)
		{
			using (MemberSystemDataClassesDataContext dc = new MemberSystemDataClassesDataContext())
			{
				// Returns null when no group matches. The returned entity is no longer tracked
				// once the context is disposed, so changes made to it are not saved through this
				// call.
				return dc.ContactGroup.FirstOrDefault(g => g.ID == id);
			}
		}
	}
}
