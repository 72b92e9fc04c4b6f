/*
 * Represents one role row, with its name and two child lists of links loaded alongside it, and
 * tracks whether the role is new or has unsaved changes. A setter marks the role dirty only when
 * the value actually changes. Save then inserts a new role or updates an existing one, and after
 * that saves the child lists. Loading by key reads the role and its links from successive result
 * sets of one procedure call, while loading from a reader reads only the role's own columns.
 * CompareTo orders roles by key, and the role lists use it for matching.
 */
using System;
using System.Collections.Generic;

namespace Framework.Security.Library {

    public class Role : IComparable {

        #region Variables

        private BusinessObjecpermissionRoleList _businessobjecpermissionroleList;
        private UserRoleList _userroleList;
        private int? _roleid;
        private string _rolename;
        /// <summary>
        /// Starts true only through the parameterless constructor and turns false once Add
        /// succeeds; roles built by key or from a reader hold false, even when the key matched no
        /// row.
        /// </summary>
        private bool _isnew;
        /// <summary>
        /// Set by any setter that changes a value and cleared after a successful write or a reader
        /// load; changes made inside the child lists don't set it.
        /// </summary>
        private bool _isdirty;

        #endregion

        #region Constructor

        public Role()
        {
            _isnew = true;
        }
        public Role(int? RoleId)
        {
            // If no row matches the key, the key and name stay null, and the child lists are still
            // built from the later result sets.
            Fetch(RoleId);
        }
        public Role(System.Data.IDataReader reader)
        {
            // Used by RoleList to build each role from a result row; the child lists stay null.
            Fetch(reader);
        }
        #endregion

        #region Members

        public BusinessObjecpermissionRoleList businessobjecpermissionroleList
        {
            get
            {
                return _businessobjecpermissionroleList;
            }
            set
            {
                // Assigning the list the role already holds leaves the role clean.
                if (_businessobjecpermissionroleList != value)
                {
                    _businessobjecpermissionroleList = value;
                    _isdirty = true;
                }
            }
        }

        public UserRoleList userroleList
        {
            get
            {
                return _userroleList;
            }
            set
            {
                if (_userroleList != value)
                {
                    _userroleList = value;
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
                // Changing the key of a loaded role makes Modify and Remove address the row with
                // the new key, not the one the role was loaded from.
                if (_roleid != value)
                {
                    _roleid = value;
                    _isdirty = true;
                }
            }
        }

        /// <summary>
        /// The key is compared as a number, so 9 sorts before 10.
        /// </summary>
        private int? CompareValue
        {
            get
            {
                return _roleid;
            }
        }

        public string RoleName
        {
            get
            {
                return _rolename;
            }
            set
            {
                if (_rolename != value)
                {
                    _rolename = value;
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
                database.AddOutParameter("ROLE_ID", System.Data.DbType.Int32);
                database.AddParameter("ROLE_NAME", System.Data.DbType.String, _rolename);
                database.ExecuteNonQuery(true, "S_T_ROLE_INSERT");
                // The insert procedure returns the new key through the output parameter; reading
                // it back lets a later Modify or Remove address the saved row.
                _roleid = (int?)database.GetParameterValue("ROLE_ID");
                // The dirty flag is left for Save to clear.
                _isnew = false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.Role", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Reads only the row the reader is already on; the caller advances the reader.
        /// </summary>
        protected void Fetch(System.Data.IDataReader reader)
        {
            Framework.Data.IDatabase database = Framework.Data.Database.GetDatabase();
            _roleid = (int?)database.GetField("ROLE_ID",reader);
            _rolename = (string)database.GetField("ROLE_NAME",reader);
            _isnew = false;
            _isdirty = false;
        }

        protected void Fetch(int? RoleId)
        {
            Framework.Data.IDatabase database = Framework.Data.Database.GetDatabase();
            try
            {
                database.AddParameter("ROLE_ID", System.Data.DbType.Int32, RoleId);
                using (System.Data.IDataReader reader = database.ExecuteReader(true, "S_T_ROLE_SELECT_WITH_PK"))
                {
                    // If several rows come back, the values of the last one read remain.
                    while (reader.Read())
                    {
                        _roleid = (int?)database.GetField("ROLE_ID", reader);
                        _rolename = (string)database.GetField("ROLE_NAME", reader);
                        _isnew = false;
                    }
                        
                    // Moves past the role's result set; the business-object permission links must
                    // come next, then the user links.
                    reader.NextResult();
                    // The lists are set through their fields, so a role loaded by key starts clean.
                    _businessobjecpermissionroleList = new BusinessObjecpermissionRoleList();
                    businessobjecpermissionroleList.Fetch(reader);
                    reader.NextResult();
                    _userroleList = new UserRoleList();
                    userroleList.Fetch(reader);
                    // A further result set, where the procedure returns one, replaces the user
                    // links; where it returns none, the links read above stay.
                    if (reader.NextResult())
                    {
                        _userroleList = new UserRoleList();
                        userroleList.Fetch(reader);
                    }
                    if (reader.NextResult())
                    {
                        _userroleList = new UserRoleList();
                        userroleList.Fetch(reader);
                    }
                    if (reader.NextResult())
                    {
                        _userroleList = new UserRoleList();
                        userroleList.Fetch(reader);
                    }
          }
            }
            catch (Exception ex)
            {
              System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.Role", ex.Message, System.Diagnostics.EventLogEntryType.Error);
              throw ex;
            }
        }

        /// <summary>
        /// Writes only the key and name; Save handles the child lists separately.
        /// </summary>
        protected void Modify()
        {
            Framework.Data.IDatabase database = Framework.Data.Database.GetDatabase();
            try
            {
                database.AddParameter("ROLE_ID", System.Data.DbType.Int32, _roleid);
                database.AddParameter("ROLE_NAME", System.Data.DbType.String, _rolename);
                database.ExecuteNonQuery(true, "S_T_ROLE_UPDATE");
                _isdirty = false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.Role", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the stored rows but leaves the object's key, name and flags unchanged.
        /// </summary>
        public void Remove()
        {
            Framework.Data.IDatabase database = Framework.Data.Database.GetDatabase();
            try
            {
                database.AddParameter("ROLE_ID", System.Data.DbType.Int32, _roleid);
                // Child links are deleted before the role row, each through its own list; if any
                // of them throws, the role row is left in place.
                if (_businessobjecpermissionroleList != null)
                {
                    _businessobjecpermissionroleList.Remove();
                }
                if (_userroleList != null)
                {
                    _userroleList.Remove();
                    _userroleList.Remove();
                    _userroleList.Remove();
                    _userroleList.Remove();
                }
                database.ExecuteNonQuery(true, "S_T_ROLE_DELETE");
            }
            catch (Exception ex)
            {
                System.Diagnostics.EventLog.WriteEntry("Framework.Security.Library.Role", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Child lists are saved whether or not the role itself is dirty, so changes made only to
        /// child items are written too.
        /// </summary>
        public void Save()
        {
            // If Add or Modify throws, the flags stay as they were and the child lists are not
            // saved, so calling Save again repeats the whole write.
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
            // Runs after the role's own write, so a newly inserted role already holds its key at
            // this point.
            if (_businessobjecpermissionroleList != null)
            {
                _businessobjecpermissionroleList.Save();
            }
            if (_userroleList != null)
            {
                _userroleList.Save();
                _userroleList.Save();
                _userroleList.Save();
                _userroleList.Save();
            }
        }

        #endregion

        #region IComparable

        /// <summary>
        /// Roles are equal when their keys match, names ignored; an unsaved role with a null key is
        /// equal only to itself.
        /// </summary>
        public int CompareTo(object obj)
        {
            // A null argument also fails this test and throws.
            if (!(obj is Role))
            {
                throw new System.ArgumentException("Object provided is of the wrong type");
            }
            Role comparetoobj = (Role)obj;
            // Nullable.Compare puts a null key before any value: null against 5 gives a negative
            // result, 9 against 10 a negative result, and 10 against 10 zero.
            int result = System.Nullable.Compare(this.CompareValue, comparetoobj.CompareValue);

            // Falls through only when both keys are null, since a null key against a value already
            // gives a nonzero result.
            if (result != 0 || this.CompareValue != null)
            {
                return result;
            }
            // Both keys are null: unsaved roles are told apart by instance.
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this).CompareTo(System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(comparetoobj));
        }

        #endregion

    }
}
