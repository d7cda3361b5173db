/*
 * Maps App_RecentContact: one row per contact a member keeps, with the contact's name, city code,
 * group and contact date. It also reads a member's contacts in one group. The key is MemberID plus
 * ContactID, so a member holds each contact once and in exactly one group.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.App_RecentContact")]
	public class RecentContact : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Group the contact is filed under; it refers to ContactGroup.ID. It is not part of the
		/// key, so moving a contact changes this column rather than adding a row.
		/// </summary>
		private System.Guid _GroupID;
		
		private System.Guid _MemberID;
		
		private System.Guid _ContactID;
		
		private string _ContactName;
		
		private string _CityCode;
		
		private System.DateTime _ContactDate;
		
    public event PropertyChangingEventHandler PropertyChanging;
		
    public event PropertyChangedEventHandler PropertyChanged;
		
		public RecentContact()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid GroupID
		{
			get
			{
				return this._GroupID;
			}
			set
			{
				if ((this._GroupID != value))
				{
					this.SendPropertyChanging();
					this._GroupID = value;
					this.SendPropertyChanged("GroupID");
				}
			}
		}
		
		/// <summary>
		/// First half of the composite key; ContactID is the second.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MemberID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
		/// Together with MemberID this identifies the row, so a second row for the same pair is a
		/// duplicate key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ContactID
		{
			get
			{
				return this._ContactID;
			}
			set
			{
				if ((this._ContactID != value))
				{
					this.SendPropertyChanging();
					this._ContactID = value;
					this.SendPropertyChanged("ContactID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactName", DbType="VarChar(8000) NOT NULL", CanBeNull=false)]
		public string ContactName
		{
			get
			{
				return this._ContactName;
			}
			set
			{
				if ((this._ContactName != value))
				{
					this.SendPropertyChanging();
					this._ContactName = value;
					this.SendPropertyChanged("ContactName");
				}
			}
		}
		
		/// <summary>
		/// CityCode cannot be null, so an entry with no city code stores an empty string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CityCode", DbType="VarChar(8000) NOT NULL", CanBeNull=false)]
		public string CityCode
		{
			get
			{
				return this._CityCode;
			}
			set
			{
				if ((this._CityCode != value))
				{
					this.SendPropertyChanging();
					this._CityCode = value;
					this.SendPropertyChanged("CityCode");
				}
			}
		}
		
		/// <summary>
		/// Stored with each contact, but GetRecentContactList does not order by it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContactDate", DbType="DateTime NOT NULL")]
		public System.DateTime ContactDate
		{
			get
			{
				return this._ContactDate;
			}
			set
			{
				if ((this._ContactDate != value))
				{
					this.SendPropertyChanging();
					this._ContactDate = value;
					this.SendPropertyChanged("ContactDate");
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
		/// 获取成员某个联系组中的联系人
		/// </summary>
		public static List<RecentContact> GetRecentContactList(Guid memberId, Guid groupId)
		{
			using (MemberSystemDataClassesDataContext dc = new MemberSystemDataClassesDataContext())
			{
				// Both memberId and groupId must match. The list is loaded before the context
				// closes, comes in no set order, and is empty rather than null when nothing
				// matches.
				return dc.RecentContact.Where(c => c.MemberID == memberId && c.GroupID == groupId).ToList();
			}
		}
	}
}
