/*
 * Holds one user row, with its user name and binary password and, when loaded by key, the user's
 * role links, and saves or deletes them through stored procedures. The static Can methods are the
 * entry points for permission checks: each calls Authentication.AuthorizeUser, which reads the
 * calling method's name and type from the stack. Save writes the user first and then the role
 * list, and Remove deletes the role rows before the user row. The dirty and new flags and the
 * key-based comparison work as in the other row classes.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using Framework.Data;

namespace Framework.Security.Library
{
    /// <summary>
    /// Custom Class for managning the TUser table
    /// </summary>
    public class User : IComparable
    {
        #region Instance Members
        /// <summary>
        /// Filled only by the key constructor. It stays null for new users and for users built from
        /// a reader, and the null checks in Save and Remove then skip it.
        /// </summary>
        private UserRoleList _userroleList = null;

        private Nullable<System.Int32> _userid= null;
        private String _username= null;
        private Byte[] _password= null;

        private bool _isnew;
        private bool _isdirty;
        #endregion
        #region Constructors
        public User()
        {
            _isnew = true;
        }
        public User(Nullable<System.Int32> UserId)
        {
            Fetch(UserId);
        }
        public User(IDataReader reader)
        {
            Fetch(reader);
        }
        #endregion
        #region Composite Properties

        public UserRoleList userroleList { 
                   get {
                return _userroleList;
            }
            set {
                // Compares list references, so swapping in another list marks the user dirty even
                // though Modify writes no role data.
                if ((_userroleList != (value)))
                {
                    _userroleList = value;
                    _isdirty = true;
                }
            }
        }
        #endregion
        #region Custom Properties
        public Nullable<System.Int32> UserId {
            get {
                return _userid;
            }
            set {
            if ((_userid != value))
            {
                    _userid = value;
                    _isdirty = true;
            }
            }
        }
        
        private Nullable<System.Int32> CompareValue {
            get {
                return _userid;
            }
        }
        
        public String UserName {
            get {
                return _username;
            }
            set {
                if ((_username != value))
                {
                    _username = value;
                    _isdirty = true;
                }
            }
        }
        
        public Byte[] Password {
            get {
                return _password;
            }
            set {
                // Byte arrays compare by reference. A new array with the same bytes marks the user
                // dirty, while editing the current array in place does not.
                if ((_password != value))
                {
                    _password = value;
                    _isdirty = true;
                }
            }
        }
        #endregion

        public bool IsNew { get{ return _isnew; } }
        public bool IsDirty { get { return _isdirty;} }

        #region Custom Methods

        /// <summary>
        /// NoInlining keeps this method as its own stack frame, which AuthorizeUser needs. It turns
        /// the name CanRead into Read and uses User as the object type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CanRead()
        {
            return Authentication.AuthorizeUser();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CanAdd()
        {
            return Authentication.AuthorizeUser();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CanModify()
        {
            return Authentication.AuthorizeUser();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CanDelete()
        {
            return Authentication.AuthorizeUser();
        }

        protected void Add()
        {
            IDatabase db = Database.GetDatabase();

            try
            {
                // The new user id comes back through this output parameter and is read after the
                // insert.
                db.AddOutParameter("USER_ID", DbType.Int32 );

                db.AddParameter("USER_NAME", DbType.String, _username );
                db.AddParameter("PASSWORD", DbType.Binary, _password );
                
                db.ExecuteNonQuery(true, "S_T_USER_INSERT");
                _userid = (System.Int32?)db.GetParameterValue("USER_ID") ;
                _isnew = false;

            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("Framework.Security.Library.User", ex.Message, EventLogEntryType.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Reads only the current row's three columns. userroleList is not touched, so it stays
        /// null.
        /// </summary>
        protected void Fetch(IDataReader reader)
        {
            IDatabase db = Database.GetDatabase();
_userid = (System.Int32?)db.GetField("USER_ID", reader);
            _username = (System.String)db.GetField("USER_NAME", reader);
            _password = (System.Byte[])db.GetField("PASSWORD", reader);
            _isnew = false;
            _isdirty = false;
        }
        
        protected void Fetch(Nullable<System.Int32> UserId)
        {
            IDatabase db = Database.GetDatabase();
            try
            {
                db.AddParameter("USER_ID", DbType.Int32, UserId);
                using (IDataReader reader = db.ExecuteReader(true, "S_T_USER_SELECT_WITH_PK"))
                {
                    // The last row read wins. With no row the fields keep their nulls, but the
                    // role list is still loaded from the next result set.
                    while (reader.Read())
                    {
_userid = (System.Int32?)db.GetField("USER_ID", reader);
                        _username = (System.String)db.GetField("USER_NAME", reader);
                        _password = (System.Byte[])db.GetField("PASSWORD", reader);
                        _isnew = false;
                    }
                    // The select procedure returns the user row first and the user's role rows
                    // second. NextResult moves to the role rows, and Fetch(reader) reads them to
                    // the end.
                    reader.NextResult();
                    _userroleList = new UserRoleList();
                    userroleList.Fetch(reader);
                    
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("Framework.Security.Library.User", ex.Message, EventLogEntryType.Error);
                throw ex;
            }
        }
        
        protected void Modify()
        {
            IDatabase db = Database.GetDatabase();
            
            try
            {
                db.AddParameter("USER_ID", DbType.Int32, _userid );
                db.AddParameter("USER_NAME", DbType.String, _username );
                db.AddParameter("PASSWORD", DbType.Binary, _password );
                
                db.ExecuteNonQuery(true, "S_T_USER_UPDATE");
                _isdirty = false;
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("Framework.Security.Library.User", ex.Message, EventLogEntryType.Error);
                throw ex;
            }
        }

        public void Remove()
        {
            IDatabase db = Database.GetDatabase();
            try
            {
                db.AddParameter("USER_ID", DbType.Int32, _userid );
                // The role rows are deleted before the user row.
                if (userroleList != null) userroleList.Remove();
                db.ExecuteNonQuery(true, "S_T_USER_DELETE");
                 
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("Framework.Security.Library.User", ex.Message, EventLogEntryType.Error);
                throw ex;
            }
        }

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
            // Runs even when the user itself was not dirty, so role changes are saved on their
            // own.
            if (userroleList != null) userroleList.Save();

        }
        #endregion
        #region IComparable Members

        public int CompareTo(object obj)
        {
            if (!(obj is User))
            {
                throw new ArgumentException("Object provided is of the wrong type");
            }

            User objCM = (User)obj;
            int isEuqal = Nullable.Compare(CompareValue, objCM.CompareValue);
            // Equal ids return 0 and different ids return their order, so 2 comes before 9. A null
            // id sorts before any id.
            if (isEuqal != 0 || CompareValue != null)
            {
                return isEuqal;
            }
            // Unsaved users have no key yet, so each one is equal only to itself.
            return RuntimeHelpers.GetHashCode(this).CompareTo(RuntimeHelpers.GetHashCode(objCM));
        }

        #endregion
    }
}
