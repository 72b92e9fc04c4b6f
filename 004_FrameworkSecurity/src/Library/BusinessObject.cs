/*
 * Maps one business object row to a class that reads and writes it through stored procedures,
 * holding its permission-role rows in a child list. Setters mark the object dirty only when a
 * value changes, and Save uses the new and dirty flags to pick Add, Modify or no write, then
 * always saves the child list. Loading by key reads the object row and its permission-role rows as
 * two result sets of one call.
 */
using System;
using Framework.Data;
using System.Data;
using System.Runtime.CompilerServices;
using Framework.SortableCollection;

namespace Framework.Security.Library
{
    public class BusinessObject : IComparable
	{        
		#region Fields

		/// <summary>
		/// Filled only by loading by key; otherwise null, which Save and Remove skip through ?.
		/// </summary>
		private BusinessObjecpermissionRoleList _businessobjecpermissionroleList;	
        private int? _businessobjectid;	
        private string _businessobjectname;	
        /// <summary>
        /// True only for objects made with the parameterless constructor, until Add stores them.
        /// </summary>
        private bool _isnew;
		/// <summary>
		/// Set when a setter changes a value; cleared by loading, Modify and Save.
		/// </summary>
		private bool _isdirty;

		#endregion

		#region Constructors

		public BusinessObject()
        {
            // The object is new but not dirty, so Save writes nothing until some property is set.
            _isnew = true;
        }

		public BusinessObject(int? BusinessObjectId)
        { 
            // If no row matches, the ID and name stay null and IsNew stays false.
            Fetch(BusinessObjectId);
		}

		public BusinessObject(IDataReader reader)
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
				// Reference comparison: assigning the same list keeps the object clean, any other
				// list marks it dirty.
				if (this._businessobjecpermissionroleList != value)
				{ 
					this._businessobjecpermissionroleList = value;
					this._isdirty = true;
				}
			}
		}

        
        public int? BusinessObjectId
        {
			get { return this._businessobjectid; }
			set
            {
                if (this._businessobjectid != value)
			    {                                       
				    this._businessobjectid = value;
                    this._isdirty = true;
                }
            }
        }
        
        private int? CompareValue
        {
            get
            {
                // Null until the object is added or loaded, which CompareTo relies on.
                return _businessobjectid;
            }
        } 
		
        public string BusinessObjectName
        {
			get { return this._businessobjectname; }
			set
            {
                if (this._businessobjectname != value)
			    {                                       
				    this._businessobjectname = value;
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
				
                // The procedure fills this output parameter with the new key, read back after the
                // call.
                database.AddOutParameter("BUSINESS_OBJECT_ID", DbType.Int32);
				database.AddParameter("BUSINESS_OBJECT_NAME", DbType.String, _businessobjectname);
				database.ExecuteNonQuery(true, "S_T_BUSINESS_OBJECT_INSERT");
                _businessobjectid = (int?)database.GetParameterValue("BUSINESS_OBJECT_ID");                					

				_isnew = false;
			}	
			catch( Exception ex )
			{				
				 // The error is written to the Windows event log under this source name and then
				 // passed on to the caller.
				 System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.BusinessObject", ex.Message,  System.Diagnostics.EventLogEntryType.Error);

                throw ex;
			}
		}
		
		protected void Fetch(System.Data.IDataReader reader)
		{
            IDatabase database = Database.GetDatabase();
			
            _businessobjectid = (int?)database.GetField("BUSINESS_OBJECT_ID", reader);
            _businessobjectname = (string)database.GetField("BUSINESS_OBJECT_NAME", reader);

			_isnew = false;
			_isdirty = false;
		}
		
		protected void Fetch(int? BusinessObjectId)
		{
            IDatabase database = Database.GetDatabase();
			try
			{
                database.AddParameter("BUSINESS_OBJECT_ID", DbType.Int32, BusinessObjectId);

                using (IDataReader reader = database.ExecuteReader(true, "S_T_BUSINESS_OBJECT_SELECT_WITH_PK"))
				{
					// If several rows come back, the last one's values are kept.
					while (reader.Read())                    
                    {
                        _businessobjectid = (int?)database.GetField("BUSINESS_OBJECT_ID", reader);
                        _businessobjectname = (string)database.GetField("BUSINESS_OBJECT_NAME", reader);						
                        _isnew = false;
                    }
                    // Moves to the second result set, which holds this object's permission-role
                    // rows; a fresh list replaces any earlier one without marking the object
                    // dirty.
                    reader.NextResult();
                    _businessobjecpermissionroleList = new BusinessObjecpermissionRoleList();
                    businessobjecpermissionroleList.Fetch(reader);															
				}
			}	
			catch( Exception ex )
			{				
				 System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.BusinessObject", ex.Message,  System.Diagnostics.EventLogEntryType.Error);

                throw ex;
			}
		}


		protected void Modify()
		{
            IDatabase database = Database.GetDatabase();
			try
			{               
                database.AddParameter("BUSINESS_OBJECT_ID", DbType.Int32, _businessobjectid);
				database.AddParameter("BUSINESS_OBJECT_NAME", DbType.String, _businessobjectname);
				database.ExecuteNonQuery(true, "S_T_BUSINESS_OBJECT_UPDATE");
				_isdirty = false;
			}	
			catch( Exception ex )
			{				
				 System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.BusinessObject", ex.Message,  System.Diagnostics.EventLogEntryType.Error);

                throw ex;
			}
		}

        public void Remove()
		{
            IDatabase database = Database.GetDatabase();
            try
			{
                database.AddParameter("BUSINESS_OBJECT_ID", DbType.Int32, _businessobjectid);
                // The permission-role rows are removed before the object row; the object's flags
                // are not changed by deletion.
                businessobjecpermissionroleList?.Remove();
				database.ExecuteNonQuery(true, "S_T_BUSINESS_OBJECT_DELETE");
			}	
			catch( Exception ex )
			{				
				 System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.BusinessObject", ex.Message,  System.Diagnostics.EventLogEntryType.Error);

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
                    // Add already clears _isnew; only the dirty flag needs clearing here.
                    _isnew = false;
                    _isdirty = false;

                }
                else{
                    Modify();
                    _isdirty = false;
                }
			}
            // Runs even when the object itself was clean, so changes made only to the list are
            // still written.
            businessobjecpermissionroleList?.Save();
		}
		#endregion

		#region IComparable Members

		public int CompareTo(object obj)
		{            
			// A null argument is not a BusinessObject either, so it also throws.
			if ( !(obj is BusinessObject))
            {
                throw new ArgumentException("Object provided is of the wrong type");
            }
            BusinessObject businessobject = (BusinessObject)obj;
			// Nullable.Compare puts null before any value: keys 3 and 5 give a negative result, as
			// does null against 3.
			int compareResult = Nullable.Compare(CompareValue, businessobject.CompareValue);

			// Both keys null is the only case that reaches the identity comparison.
			if (compareResult != 0 || CompareValue != null)
			{
				return compareResult;
			}
            else{
                // Unsaved items have no key yet, so each one is equal only to itself.
                return RuntimeHelpers.GetHashCode(this).CompareTo(RuntimeHelpers.GetHashCode(businessobject));
            }                
        }

		#endregion
    }

        
}
