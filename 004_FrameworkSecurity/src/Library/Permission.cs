/*
 * Keeps one permission row in memory and moves it to and from the database through stored
 * procedures. An object is created in one of three ways: as new from the parameterless
 * constructor, from a key (which also loads its role list from a second result set), or from a
 * reader positioned on a row. Setters raise the dirty flag only when the value actually changes.
 * Save then inserts or updates the row and always saves the role list, while Remove deletes the
 * role list before the row. CompareTo orders by key and falls back to object identity for unsaved
 * items.
 */
using System;
using Framework.Data;
using System.Data;
using System.Runtime.CompilerServices;
using Framework.SortableCollection;

namespace Framework.Security.Library
{    
    public class Permission : IComparable
	{        
		#region Fields

		/// <summary>
		/// Holds the roles tied to this permission. Only the key constructor fills it; after the
		/// other constructors it stays null until a caller sets it, and Save and Remove skip it
		/// then.
		/// </summary>
		private BusinessObjecpermissionRoleList _businessobjecpermissionroleList;	
        private int? _permissionid;	
        private string _permissionname;	
        /// <summary>
        /// True only for objects made by the parameterless constructor, until an insert succeeds;
        /// Save uses it to choose insert over update.
        /// </summary>
        private bool _isnew;
		private bool _isdirty;

		#endregion

		#region Constructors

		/// <summary>
		/// A new object is not dirty, so Save inserts it only after at least one setter has changed
		/// a value.
		/// </summary>
		public Permission()
        {
            _isnew = true;
        }

		/// <summary>
		/// If no row matches the key, the fields keep their defaults and the object is neither new
		/// nor dirty, so Save will not insert it.
		/// </summary>
		public Permission(int? PermissionId)
        { 
            Fetch(PermissionId);
		}

		public Permission(IDataReader reader)
		{
			Fetch(reader);
		}				

		#endregion

		#region Properties	
		
		public BusinessObjecpermissionRoleList businessobjecpermissionroleList
		{
			get { return this._businessobjecpermissionroleList; }
			set 
			{
				if (this._businessobjecpermissionroleList != value)
				{ 
					this._businessobjecpermissionroleList = value;
					this._isdirty = true;
				}
			}
		}

        
        public int? PermissionId
        {
			get { return this._permissionid; }
			set
            {
                if (this._permissionid != value)
			    {                                       
				    this._permissionid = value;
                    this._isdirty = true;
                }
            }
        }
        
        private int? CompareValue
        {
            get
            {
                return _permissionid;
            }
        } 
		
        public string PermissionName
        {
			get { return this._permissionname; }
			set
            {
                if (this._permissionname != value)
			    {                                       
				    this._permissionname = value;
                    this._isdirty = true;
                }
            }
        }        
		public bool IsNew 
		{
			get { return this._isnew; }
		}		
		public bool IsDirty 
		{
			get { return this._isdirty; }
		}  		
		#endregion

		#region Privates
        
        protected void Add()
		{
            IDatabase database = Database.GetDatabase();
			try
			{
				
                // The insert procedure generates the key and returns it through this out
                // parameter, which is read back once the call has run.
                database.AddOutParameter("PERMISSION_ID", DbType.Int32);
				database.AddParameter("PERMISSION_NAME", DbType.String, _permissionname);
				database.ExecuteNonQuery(true, "S_T_PERMISSION_INSERT");
                _permissionid = (int?)database.GetParameterValue("PERMISSION_ID");                					

				_isnew = false;
			}	
			catch( Exception ex )
			{				
				 // Failures are written to the event log under this class name and then raised
				 // again, so callers still see them; the other data methods do the same.
				 System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.Permission", ex.Message,  System.Diagnostics.EventLogEntryType.Error);

                throw ex;
			}
		}
		
		protected void Fetch(System.Data.IDataReader reader)
		{
            IDatabase database = Database.GetDatabase();
			
            _permissionid = (int?)database.GetField("PERMISSION_ID", reader);
            _permissionname = (string)database.GetField("PERMISSION_NAME", reader);

			_isnew = false;
			_isdirty = false;
		}
		
		protected void Fetch(int? PermissionId)
		{
            IDatabase database = Database.GetDatabase();
			try
			{
                database.AddParameter("PERMISSION_ID", DbType.Int32, PermissionId);

                using (IDataReader reader = database.ExecuteReader(true, "S_T_PERMISSION_SELECT_WITH_PK"))
				{
					// Each row read overwrites the fields, so if several rows come back the last
					// one wins.
					while (reader.Read())                    
                    {
                        _permissionid = (int?)database.GetField("PERMISSION_ID", reader);
                        _permissionname = (string)database.GetField("PERMISSION_NAME", reader);						
                        _isnew = false;
                    }
                    // The role rows follow in the second result set, which the role list reads
                    // from the same reader before it is disposed.
                    reader.NextResult();
                    _businessobjecpermissionroleList = new BusinessObjecpermissionRoleList();
                    businessobjecpermissionroleList.Fetch(reader);															
				}
			}	
			catch( Exception ex )
			{				
				 System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.Permission", ex.Message,  System.Diagnostics.EventLogEntryType.Error);

                throw ex;
			}
		}


		protected void Modify()
		{
            IDatabase database = Database.GetDatabase();
			try
			{               
                database.AddParameter("PERMISSION_ID", DbType.Int32, _permissionid);
				database.AddParameter("PERMISSION_NAME", DbType.String, _permissionname);
				database.ExecuteNonQuery(true, "S_T_PERMISSION_UPDATE");
				_isdirty = false;
			}	
			catch( Exception ex )
			{				
				 System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.Permission", ex.Message,  System.Diagnostics.EventLogEntryType.Error);

                throw ex;
			}
		}

        public void Remove()
		{
            IDatabase database = Database.GetDatabase();
            try
			{
                database.AddParameter("PERMISSION_ID", DbType.Int32, _permissionid);
                // The role list is removed before the permission row is deleted; a null list is
                // skipped.
                businessobjecpermissionroleList?.Remove();
				database.ExecuteNonQuery(true, "S_T_PERMISSION_DELETE");
			}	
			catch( Exception ex )
			{				
				 System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.Permission", ex.Message,  System.Diagnostics.EventLogEntryType.Error);

                throw ex;
			}
		}
		#endregion


		#region PublicStuff

		public void Save()
		{
			if(_isdirty)			
			{
				if(_isnew)				
				{					
					Add();
                    _isnew = false;
                    _isdirty = false;

                }
                else{
                    Modify();
                    _isdirty = false;
                }
			}
            // The role list is saved even when this row is clean, because changes inside the list
            // do not mark the permission dirty.
            businessobjecpermissionroleList?.Save();
		}
		#endregion

		#region IComparable Members

		public int CompareTo(object obj)
		{            
			if ( !(obj is Permission))
            {
                throw new ArgumentException("Object provided is of the wrong type");
            }
            Permission permission = (Permission)obj;
			// Nullable.Compare puts null before any key: keys 3 and 7 give a negative result, and
			// null against 7 is negative too.
			int compareResult = Nullable.Compare(CompareValue, permission.CompareValue);

			// Only when both keys are null does the order fall back to the runtime identity hash
			// codes below.
			if (compareResult != 0 || CompareValue != null)
			{
				return compareResult;
			}
            else{
                // Unsaved items have no key yet, so each one is equal only to itself.
                return RuntimeHelpers.GetHashCode(this).CompareTo(RuntimeHelpers.GetHashCode(permission));
            }                
        }

		#endregion
    }
}
