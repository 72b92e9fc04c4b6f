/*
 * Keeps UserRole items, each linking a user id to a role id, in a sortable collection. Items are
 * loaded from a stored-procedure query built from a UserRoleFilter or from an open reader, and
 * Save and Remove are passed on to every item. Both Fetch methods empty the list before reading,
 * so it holds only the latest result.
 */
using System;
using Framework.Data;
using System.Collections;
using Framework.SortableCollection;
using System.Collections.Generic;

namespace  Framework.Security.Library
{
    public class UserRoleList : SortableCollectionBase
	{			
		/// <summary>
		/// Label maps keyed by property name; for now every label equals its key.
		/// </summary>
		public IDictionary ArabicName = new Dictionary<string,string>();
		public IDictionary EnglishName = new Dictionary<string,string>();
		public UserRoleList() : base()
		{
			this.SortObjectType = typeof(UserRole);
			this.ArabicName.Add("UserRoleId","UserRoleId");
			this.ArabicName.Add("UserId","UserId");
			this.ArabicName.Add("RoleId","RoleId");
			this.EnglishName.Add("UserRoleId","UserRoleId");
			this.EnglishName.Add("UserId","UserId");
			this.EnglishName.Add("RoleId","RoleId");
		}
		public UserRole this[int index]
		{
			get { return (UserRole)this.InnerList[index]; }
		}

		public void Add(UserRole userrole) 
		{
			InnerList.Add(userrole);
		}

		public void Remove(UserRole userrole) 
		{
			// Matching uses CompareTo returning zero, so a distinct object that compares equal
			// still removes the first matching item.
			if(Contains(userrole) == false) return;
			for (int i = 0; i <= InnerList.Count; i++)
			{	
				UserRole obj = (UserRole)InnerList[i];
				if (obj.CompareTo(userrole) == 0)
				{
						RemoveAt(i);
						return;
				}
			}
		}

		public bool Contains(UserRole userrole) 
		{
			foreach (UserRole item in InnerList)
			{
				if (item.CompareTo(userrole) == 0)
				{
					return true;
				}
			}
			return false;
		}

		protected override void OnValidate(Object value)
		{
			base.OnValidate(value);

			if (!(value is UserRole))
			{
				throw new ArgumentException("Collection only supports items of type UserRole");
			}
		}

		public int IndexOf(UserRole userrole) 
		{

			// This goes through the inner list's IndexOf, which matches by Equals, unlike
			// Contains, which uses CompareTo.
			return InnerList.IndexOf(userrole);
		}


		public UserRole[] ToArray() 
		{
			return (UserRole[])this.InnerList.ToArray(typeof(UserRole));
		}

		public UserRoleList Fetch(UserRoleFilter Criteria)
		{
			IDatabase database = Database.GetDatabase();
			// Emptying the list first means a query that fails midway leaves only the rows read
			// before the error.
			this.InnerList.Clear();
			try
			{
				
				// Unset filter ids are passed as null values; all three filter ids are passed on
				// every call.
				database.AddParameter("USER_ROLE_ID", System.Data.DbType.Int32, Criteria.UserRoleId);
				database.AddParameter("USER_ID", System.Data.DbType.Int32, Criteria.UserId);
				database.AddParameter("ROLE_ID", System.Data.DbType.Int32, Criteria.RoleId);
 
				using (System.Data.IDataReader reader = database.ExecuteReader(true, "S_T_USER_ROLE_SELECT_WITH_NULL"))
				{
					while (reader.Read())
					{
						this.Add(new UserRole(reader));
					}
				}
			}	
			catch( Exception ex )
			{				
				 // Logs the message under this event source, then throws the exception again to
				 // the caller.
				 System.Diagnostics.EventLog.WriteEntry("Test.UserRole", ex.Message,  System.Diagnostics.EventLogEntryType.Error);

                throw ex;
			}
			return this;
		}
		/// <summary>
		/// Consumes the caller's reader up to its end and leaves disposal to the caller.
		/// </summary>
		public UserRoleList Fetch(System.Data.IDataReader reader)
		{
			this.InnerList.Clear();
			
			try
			{
				while(reader.Read())
				{
					this.Add(new UserRole(reader));
				}
			}	
			catch( Exception ex )
			{				
				 System.Diagnostics.EventLog.WriteEntry("Test.UserRole", ex.Message,  System.Diagnostics.EventLogEntryType.Error);

                throw ex;
			}
			return this;
		}

		public override void Sort()
		{
			// Sorting alternates direction on each call, starting with Descending unless the
			// current order is already Descending.
			if (SortingOrder == GenericComparer.SortOrder.Descending)
			{
				SortingOrder = GenericComparer.SortOrder.Ascending;
			}else{
				SortingOrder = GenericComparer.SortOrder.Descending;
			}
			base.Sort();
		}

		public void Save()
		{            
            // Items are saved in order; an exception stops the loop, so earlier items stay saved.
            foreach (UserRole userrole in this.InnerList)
			{
				userrole.Save();
			}
  		}    
        
        public void Remove()
		{            
            // Removes items one by one in list order; a failure leaves the earlier items already
            // removed and the later ones untouched.
            foreach (UserRole userrole in this.InnerList)
			{
				userrole.Remove();
			}
  		} 
	}
	public class UserRoleFilter
	{
		private int? _userroleid;
		public int? UserRoleId
		{
			get { return this._userroleid; }
			set { this._userroleid = value; }
		}
		private int? _userid;
		public int? UserId
		{
			get { return this._userid; }
			set { this._userid = value; }
		}
		private int? _roleid;
		public int? RoleId
		{
			get { return this._roleid; }
			set { this._roleid = value; }
		}
		#region Constructors

		public UserRoleFilter()
		{
			
		}
		#endregion  
	}	
}
