/*
 * Holds one row that grants a role a permission on a business object, and moves it to and from the
 * database through stored procedures. An object comes from a key lookup or from the current row of
 * an open reader, or starts empty as new. The property setters raise a dirty flag only when a
 * value really changes. Save reads the new and dirty flags to choose between an insert and an
 * update, while Remove deletes by key at once. CompareTo orders by the key, so the list class can
 * find and remove items.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using Framework.Data;

namespace Framework.Security.Library
{
    /// <summary>
    /// Custom Class for managning the TBusinessObjecpermissionRole table
    /// </summary>
    public class BusinessObjecpermissionRole : IComparable
    {
        #region Instance Members
        /// <summary>
        /// All four columns start null. The key stays null until Add or a fetch fills it.
        /// </summary>
        private Nullable<System.Int32> _businessobjectpermissionroleid= null;
        private Nullable<System.Int32> _roleid= null;
        private Nullable<System.Int32> _permissionid= null;
        private Nullable<System.Int32> _businessobjectid= null;

        /// <summary>
        /// _isnew makes Save choose an insert over an update, and _isdirty decides whether Save
        /// writes at all.
        /// </summary>
        private bool _isnew;
        private bool _isdirty;
        #endregion
        #region Constructors
        public BusinessObjecpermissionRole()
        {
            _isnew = true;
        }
        /// <summary>
        /// Loads the row with this key at once, so the constructor itself queries the database.
        /// </summary>
        public BusinessObjecpermissionRole(Nullable<System.Int32> BusinessObjectPermissionRoleId)
        {
            Fetch(BusinessObjectPermissionRoleId);
        }
        /// <summary>
        /// Copies the reader's current row, so the caller must already have called Read.
        /// </summary>
        public BusinessObjecpermissionRole(IDataReader reader)
        {
            Fetch(reader);
        }
        #endregion
        #region Custom Properties
        public Nullable<System.Int32> BusinessObjectPermissionRoleId {
            get {
                return _businessobjectpermissionroleid;
            }
            set {
            // Both sides are nullable ints, so setting null over null, or 5 over 5, counts as no
            // change and leaves the dirty flag alone.
            if ((_businessobjectpermissionroleid != value))
            {
                    _businessobjectpermissionroleid = value;
                    _isdirty = true;
            }
            }
        }
        
        /// <summary>
        /// CompareTo orders by the database key alone.
        /// </summary>
        private Nullable<System.Int32> CompareValue {
            get {
                return _businessobjectpermissionroleid;
            }
        }
        
        public Nullable<System.Int32> RoleId {
            get {
                return _roleid;
            }
            set {
            if ((_roleid != value))
            {
                    _roleid = value;
                    _isdirty = true;
            }
            }
        }       
        
        public Nullable<System.Int32> PermissionId {
            get {
                return _permissionid;
            }
            set {
            if ((_permissionid != value))
            {
                    _permissionid = value;
                    _isdirty = true;
            }
            }
        }       
        
        public Nullable<System.Int32> BusinessObjectId {
            get {
                return _businessobjectid;
            }
            set {
            if ((_businessobjectid != value))
            {
                    _businessobjectid = value;
                    _isdirty = true;
            }
            }
        }
        #endregion

        public bool IsNew { get{ return _isnew; } }
        public bool IsDirty { get { return _isdirty;} }

        #region custom Methods
        /// <summary>
        /// Inserts the row. The key is an output parameter that the insert procedure fills and that
        /// is read back afterwards.
        /// </summary>
        protected void Add()
        {
            IDatabase db = Database.GetDatabase();

            try
            {
                db.AddOutParameter("BUSINESS_OBJECT_PERMISSION_ROLE_ID", DbType.Int32 );
                db.AddParameter("ROLE_ID", DbType.Int32, _roleid );
                db.AddParameter("PERMISSION_ID", DbType.Int32, _permissionid );
                db.AddParameter("BUSINESS_OBJECT_ID", DbType.Int32, _businessobjectid );
                
                db.ExecuteNonQuery(true, "S_T_BUSINESS_OBJECT_PERMISSION_ROLE_INSERT");
                // Add leaves _isdirty as it was, and Save clears it.
                _businessobjectpermissionroleid = (System.Int32?)db.GetParameterValue("BUSINESS_OBJECT_PERMISSION_ROLE_ID") ;
                _isnew = false;

            }
            catch (Exception ex)
            {
                // The error message is written to the Windows event log under this source name,
                // then the exception is thrown again to the caller.
                EventLog.WriteEntry("Framework.Security.Library.BusinessObjecpermissionRole", ex.Message, EventLogEntryType.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Reads only the reader's current row and never advances it, so list fetches call it once
        /// per Read.
        /// </summary>
        protected void Fetch(IDataReader reader)
        {
            IDatabase db = Database.GetDatabase();
_businessobjectpermissionroleid = (System.Int32?)db.GetField("BUSINESS_OBJECT_PERMISSION_ROLE_ID", reader);
            _roleid = (System.Int32?)db.GetField("ROLE_ID", reader);
            _permissionid = (System.Int32?)db.GetField("PERMISSION_ID", reader);
            _businessobjectid = (System.Int32?)db.GetField("BUSINESS_OBJECT_ID", reader);
            _isnew = false;
            _isdirty = false;
        }
        
        protected void Fetch(Nullable<System.Int32> BusinessObjectPermissionRoleId)
        {
            IDatabase db = Database.GetDatabase();
            try
            {
                db.AddParameter("BUSINESS_OBJECT_PERMISSION_ROLE_ID", DbType.Int32, BusinessObjectPermissionRoleId);
                using (IDataReader reader = db.ExecuteReader(true, "S_T_BUSINESS_OBJECT_PERMISSION_ROLE_SELECT_WITH_PK"))
                {
                    // Every returned row overwrites the fields, so the last one wins. With no row
                    // the fields keep their nulls.
                    while (reader.Read())
                    {
_businessobjectpermissionroleid = (System.Int32?)db.GetField("BUSINESS_OBJECT_PERMISSION_ROLE_ID", reader);
                        _roleid = (System.Int32?)db.GetField("ROLE_ID", reader);
                        _permissionid = (System.Int32?)db.GetField("PERMISSION_ID", reader);
                        _businessobjectid = (System.Int32?)db.GetField("BUSINESS_OBJECT_ID", reader);
                        _isnew = false;
                    }
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("Framework.Security.Library.BusinessObjecpermissionRole", ex.Message, EventLogEntryType.Error);
                throw ex;
            }
        }
        
        /// <summary>
        /// Updates every column, using the key held in memory, then clears the dirty flag. The new
        /// flag is untouched.
        /// </summary>
        protected void Modify()
        {
            IDatabase db = Database.GetDatabase();
            
            try
            {
                db.AddParameter("BUSINESS_OBJECT_PERMISSION_ROLE_ID", DbType.Int32, _businessobjectpermissionroleid );
                db.AddParameter("ROLE_ID", DbType.Int32, _roleid );
                db.AddParameter("PERMISSION_ID", DbType.Int32, _permissionid );
                db.AddParameter("BUSINESS_OBJECT_ID", DbType.Int32, _businessobjectid );
                
                db.ExecuteNonQuery(true, "S_T_BUSINESS_OBJECT_PERMISSION_ROLE_UPDATE");
                _isdirty = false;
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("Framework.Security.Library.BusinessObjecpermissionRole", ex.Message, EventLogEntryType.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by key and leaves both the flags and the fields unchanged.
        /// </summary>
        public void Remove()
        {
            IDatabase db = Database.GetDatabase();
            try
            {
                db.AddParameter("BUSINESS_OBJECT_PERMISSION_ROLE_ID", DbType.Int32, _businessobjectpermissionroleid );
                
                db.ExecuteNonQuery(true, "S_T_BUSINESS_OBJECT_PERMISSION_ROLE_DELETE");
                 
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("Framework.Security.Library.BusinessObjecpermissionRole", ex.Message, EventLogEntryType.Error);
                throw ex;
            }
        }

        /// <summary>
        /// A new object whose properties were never set is not dirty, so Save writes nothing.
        /// Setting any property first makes Save insert.
        /// </summary>
        public void Save()
        {
            if (_isdirty)
            {
                if (_isnew)
                {
                    Add();
                    _isnew = false;
                    _isdirty = false;
                }
                else
                {
                    Modify();
                    _isdirty = false;

                }
            }

        }
        #endregion
        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Throws ArgumentException for anything not of this type, null included.
            if (!(obj is BusinessObjecpermissionRole))
            {
                throw new ArgumentException("Object provided is of the wrong type");
            }

            BusinessObjecpermissionRole objCM = (BusinessObjecpermissionRole)obj;
            // Nullable.Compare puts null before any value and returns 0 only for equal keys or for
            // two nulls. Keys 3 and 7 give a negative result.
            int isEuqal = Nullable.Compare(CompareValue, objCM.CompareValue);
            // A non-zero result, or equal keys that are set, ends here. Only two objects that both
            // have a null key reach the fallback below.
            if (isEuqal != 0 || CompareValue != null)
            {
                return isEuqal;
            }
            // Unsaved items have no key yet, so each one is equal only to itself.
            return RuntimeHelpers.GetHashCode(this).CompareTo(RuntimeHelpers.GetHashCode(objCM));
        }

        #endregion
    }
}
