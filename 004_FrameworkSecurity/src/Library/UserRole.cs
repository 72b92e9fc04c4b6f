/*
 * Represents one link between a user and a role, keyed by its own id, and tracks whether the link
 * is new or has unsaved changes. A setter marks the link dirty only when the value changes. Save
 * inserts a new link through Add, which reads the generated key back, or updates an existing one
 * through Modify. Loading by key runs a select procedure, loading from a reader reads the current
 * row, and CompareTo orders links by key.
 */
using System;

namespace Framework.Security.Library {
    public class UserRole : IComparable {

        #region Variables

        private int? _userroleid;
        private int? _userid;
        private int? _roleid;
        /// <summary>
        /// Starts true only through the parameterless constructor and turns false once Add
        /// succeeds; links loaded by key hold false even when no row matched, since the field
        /// defaults to false.
        /// </summary>
        private bool _isnew;
        /// <summary>
        /// Set when a setter changes a value and cleared by a successful Save or a reader load; a
        /// fetch by key leaves it as it was.
        /// </summary>
        private bool _isdirty;

        #endregion

        #region Constructor

        public UserRole()
        {
            _isnew = true;
        }
        public UserRole(int? UserRoleId)
        {
            // With no matching row, every value stays null and the link is neither new nor dirty.
            Fetch(UserRoleId);
        }
        public UserRole(System.Data.IDataReader reader)
        {
            // The reader must already be on the row to read; nothing here advances it.
            Fetch(reader);
        }
        #endregion

        #region Members

        public int? UserRoleId
        {
            get
            {
                return _userroleid;
            }
            set
            {
                // Changing the key of a loaded link makes Modify and Remove target the row with
                // the new key.
                if (_userroleid != value)
                {
                    _userroleid = value;
                    _isdirty = true;
                }
            }
        }

        /// <summary>
        /// The key is compared as a number: 9 sorts before 10, and a null key sorts first.
        /// </summary>
        private int? CompareValue
        {
            get
            {
                return _userroleid;
            }
        }

        public int? UserId
        {
            get
            {
                return _userid;
            }
            set
            {
                // Changing the user or role of a saved link is written by Modify as an update of
                // the same row, not as a new insert.
                if (_userid != value)
                {
                    _userid = value;
                    _isdirty = true;
                }
            }
        }

        public int? RoleId
        {
            get
            {
                return _roleid;
            }
            set
            {
                if (_roleid != value)
                {
                    _roleid = value;
                    _isdirty = true;
                }
            }
        }

        public bool IsNew
        {
            get { return _isnew; }
        }

        public bool IsDirty
        {
            get { return _isdirty; }
        }

        #endregion

        #region Methods

        protected void Add()
        {
            Framework.Data.IDatabase database = Framework.Data.Database.GetDatabase();
            try
            {
                // The procedure fills the output parameter with the new key; reading it back lets
                // later Modify and Remove calls find the row.
                database.AddOutParameter("USER_ROLE_ID", System.Data.DbType.Int32);
                database.AddParameter("USER_ID", System.Data.DbType.Int32, _userid);
                database.AddParameter("ROLE_ID", System.Data.DbType.Int32, _roleid);
                database.ExecuteNonQuery(true, "S_T_USER_ROLE_INSERT");
                _userroleid = (int?)database.GetParameterValue("USER_ROLE_ID");
                _isnew = false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.UserRole", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
        }

        protected void Fetch(System.Data.IDataReader reader)
        {
            Framework.Data.IDatabase database = Framework.Data.Database.GetDatabase();
            _userroleid = (int?)database.GetField("USER_ROLE_ID",reader);
            _userid = (int?)database.GetField("USER_ID",reader);
            _roleid = (int?)database.GetField("ROLE_ID",reader);
            _isnew = false;
            _isdirty = false;
        }

        protected void Fetch(int? UserRoleId)
        {
            Framework.Data.IDatabase database = Framework.Data.Database.GetDatabase();
            try
            {
                database.AddParameter("USER_ROLE_ID", System.Data.DbType.Int32, UserRoleId);
                using (System.Data.IDataReader reader = database.ExecuteReader(true, "S_T_USER_ROLE_SELECT_WITH_PK"))
                {
                    // If several rows match, the values of the last one read remain.
                    while (reader.Read())
                    {
                        _userroleid = (int?)database.GetField("USER_ROLE_ID", reader);
                        _userid = (int?)database.GetField("USER_ID", reader);
                        _roleid = (int?)database.GetField("ROLE_ID", reader);
                        _isnew = false;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.UserRole", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Sends all three values, so the stored row takes the object's current user and role even
        /// if only one of them changed.
        /// </summary>
        protected void Modify()
        {
            Framework.Data.IDatabase database = Framework.Data.Database.GetDatabase();
            try
            {
                database.AddParameter("USER_ROLE_ID", System.Data.DbType.Int32, _userroleid);
                database.AddParameter("USER_ID", System.Data.DbType.Int32, _userid);
                database.AddParameter("ROLE_ID", System.Data.DbType.Int32, _roleid);
                database.ExecuteNonQuery(true, "S_T_USER_ROLE_UPDATE");
                _isdirty = false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.UserRole", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by key only and leaves the object's values and flags unchanged.
        /// </summary>
        public void Remove()
        {
            Framework.Data.IDatabase database = Framework.Data.Database.GetDatabase();
            try
            {
                database.AddParameter("USER_ROLE_ID", System.Data.DbType.Int32, _userroleid);
                database.ExecuteNonQuery(true, "S_T_USER_ROLE_DELETE");
            }
            catch (Exception ex)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.UserRole", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
        }

        public void Save()
        {
            // A clean link is skipped entirely, so calling Save on a freshly loaded link sends
            // nothing.
            if (_isdirty)
            {
                // If Add or Modify throws, the flags stay set and a later Save repeats the same
                // write.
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

        #region IComparable

        /// <summary>
        /// Two links are equal when their keys match, whatever their user or role values are; an
        /// unsaved link with a null key is equal only to itself.
        /// </summary>
        public int CompareTo(object obj)
        {
            // A null argument also fails this check and throws.
            if (!(obj is UserRole))
            {
                throw new System.ArgumentException("Object provided is of the wrong type");
            }
            UserRole comparetoobj = (UserRole)obj;
            // Keys 9 and 10 give a negative result and 10 and 10 give zero; a null key on one side
            // only gives a nonzero result.
            int result = System.Nullable.Compare(this.CompareValue, comparetoobj.CompareValue);

            // Falls through only when both keys are null, since a null key against a value already
            // gives a nonzero result.
            if (result != 0 || this.CompareValue != null)
            {
                return result;
            }
            // Both keys are null: unsaved links are told apart by instance.
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this).CompareTo(System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(comparetoobj));
        }

        #endregion

    }
}
