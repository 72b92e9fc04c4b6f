/*
 * Keeps an in-memory list of Role objects that can be filled from a stored procedure or from a
 * supplied reader, sorted, and saved or deleted role by role. Both Fetch overloads clear the list
 * first and return the same instance. Contains and Remove match roles by key through
 * Role.CompareTo, while IndexOf matches by instance.
 */
using System.Collections;
using Framework.SortableCollection;
using System;
using System.Collections.Generic;
using Framework;

namespace Framework.Security.Library {
    public class RoleList : SortableCollectionBase {

        /// <summary>
        /// Each property name maps to a display label; the constructor sets each label to the
        /// property name itself.
        /// </summary>
        public IDictionary ArabicName = new Dictionary<string, string>();
        public IDictionary EnglishName = new Dictionary<string, string>();

        #region Constructor

        public RoleList() {
            SortObjectType = typeof(Role);
            ArabicName.Add("RoleId", "RoleId");
            ArabicName.Add("RoleName", "RoleName");
            EnglishName.Add("RoleId", "RoleId");
            EnglishName.Add("RoleName", "RoleName");
        }

        #endregion

        #region Members

        public Role this[int index] {
            get { return (Role)InnerList[index]; }
        }

        /// <summary>
        /// Goes straight into the inner list with no duplicate check, so two roles with the same
        /// key can both be held.
        /// </summary>
        public new void Add(Role role) {
            InnerList.Add(role);
        }

        /// <summary>
        /// Matching uses the role key, so any role with the same key counts as equal and is
        /// removed.
        /// </summary>
        public void Remove(Role role) {
            if (!Contains(role)) return;
            for (int i = 0; i <= InnerList.Count; i++) {
                Role temp = (Role)InnerList[i];
                if (temp.CompareTo(role) == 0) {
                    base.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Once the list has items, a null argument makes Role.CompareTo throw an
        /// ArgumentException; an empty list returns false.
        /// </summary>
        public bool Contains(Role role) {
            foreach (Role temp in InnerList) {
                if (temp.CompareTo(role) == 0) {
                    return true;
                }
            }
            return false;
        }

        protected override void OnValidate(object value) {
            base.OnValidate(value);
            if (!(value is Role)) {
                throw new ArgumentException("Collection only supports items of type Role");
            }
        }

        /// <summary>
        /// Role doesn't override Equals, so this finds only the same instance. A different object
        /// with the same key gives -1, even though Contains returns true for it.
        /// </summary>
        public int IndexOf(Role role) {
            return InnerList.IndexOf(role);
        }

        public Role[] ToArray() {
            return (Role[])this.InnerList.ToArray(typeof(Role));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each role is built from its row alone, so fetched roles have no child lists, and their
        /// Save and Remove touch only the role row. Failures are logged and rethrown.
        /// </summary>
        public RoleList Fetch(RoleFilter Criteria) {
            Framework.Data.IDatabase database = Framework.Data.Database.GetDatabase();
            InnerList.Clear();
            try {
                database.AddParameter("ROLE_ID", System.Data.DbType.Int32, Criteria.RoleId);
                database.AddParameter("ROLE_NAME", System.Data.DbType.String, Criteria.RoleName);
                using (System.Data.IDataReader reader = database.ExecuteReader(true, "S_T_ROLE_SELECT_WITH_NULL")) {
                    while (reader.Read()) {
                        Add(new Role(reader));
                    }
                }
            } catch (Exception ex) {
                System.Diagnostics.EventLog.WriteEntry("Test.Role", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
            return this;
        }

        /// <summary>
        /// Reads to the end of the reader's current result set without closing it; the caller owns
        /// the reader.
        /// </summary>
        public RoleList Fetch(System.Data.IDataReader reader) {
            InnerList.Clear();

            try {
                while ((reader.Read())) {
                    Add(new Role(reader));
                }
            } catch (Exception ex) {
                System.Diagnostics.EventLog.WriteEntry("Test.Role", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
            return this;
        }

        /// <summary>
        /// Each call flips the order before sorting, so a list last sorted ascending is sorted
        /// descending on the next call.
        /// </summary>
        public override void Sort() {
            if (SortingOrder == GenericComparer.SortOrder.Descending) {
                SortingOrder = GenericComparer.SortOrder.Ascending;
            } else {
                SortingOrder = GenericComparer.SortOrder.Descending;
            }
            base.Sort();
        }

        public void Save() {
            foreach (Role role in InnerList) {
                role.Save();
            }

        }

        /// <summary>
        /// Deletes each role's stored rows; the roles stay in this list afterwards.
        /// </summary>
        public void Remove() {

            foreach (Role role in InnerList) {
                role.Remove();
            }
        }

        #endregion

    }
}
