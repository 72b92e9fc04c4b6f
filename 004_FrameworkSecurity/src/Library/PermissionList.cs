/*
 * Keeps an in-memory list of Permission objects that can be filled from a stored procedure or from
 * a supplied reader, sorted, and saved or deleted item by item. Both Fetch overloads clear the
 * list first and return the same instance, so a fetch replaces the contents rather than adding to
 * them. Contains and Remove take equality from Permission.CompareTo, while IndexOf relies on the
 * items' Equals.
 */
using System.Collections;
using Framework.SortableCollection;
using System;
using System.Collections.Generic;
using Framework;

namespace Framework.Security.Library {
    public class PermissionList : SortableCollectionBase {

        /// <summary>
        /// Both dictionaries map a property name to a display label; the constructor sets every
        /// label to the property name itself.
        /// </summary>
        public IDictionary ArabicName = new Dictionary<string, string>();
        public IDictionary EnglishName = new Dictionary<string, string>();

        #region Constructor

        public PermissionList() {
            SortObjectType = typeof(Permission);
            ArabicName.Add("PermissionId", "PermissionId");
            ArabicName.Add("PermissionName", "PermissionName");
            EnglishName.Add("PermissionId", "PermissionId");
            EnglishName.Add("PermissionName", "PermissionName");
        }

        #endregion

        #region Members

        public Permission this[int index] {
            get { return (Permission)InnerList[index]; }
        }

        /// <summary>
        /// Hides the base Add to give a Permission-typed overload; the item goes straight into the
        /// inner list, with no duplicate check.
        /// </summary>
        public new void Add(Permission permission) {
            InnerList.Add(permission);
        }

        /// <summary>
        /// Removes only the first item that compares equal, and does nothing when no item does.
        /// </summary>
        public void Remove(Permission permission) {
            if (!Contains(permission)) return;
            for (int i = 0; i <= InnerList.Count; i++) {
                Permission temp = (Permission)InnerList[i];
                if (temp.CompareTo(permission) == 0) {
                    base.RemoveAt(i);
                    break;
                }
            }
        }

        public bool Contains(Permission permission) {
            foreach (Permission temp in InnerList) {
                if (temp.CompareTo(permission) == 0) {
                    return true;
                }
            }
            return false;
        }

        protected override void OnValidate(object value) {
            base.OnValidate(value);
            if (!(value is Permission)) {
                throw new ArgumentException("Collection only supports items of type Permission");
            }
        }

        /// <summary>
        /// Goes through Equals rather than CompareTo, so its answer may differ from Contains for
        /// the same item.
        /// </summary>
        public int IndexOf(Permission permission) {
            return InnerList.IndexOf(permission);
        }

        public Permission[] ToArray() {
            return (Permission[])this.InnerList.ToArray(typeof(Permission));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Every failure, including a null Criteria, is written to the event log and rethrown.
        /// Because the list is cleared first, a failed fetch leaves only the rows read before the
        /// failure.
        /// </summary>
        public PermissionList Fetch(PermissionFilter Criteria) {
            Framework.Data.IDatabase database = Framework.Data.Database.GetDatabase();
            InnerList.Clear();
            try {
                database.AddParameter("PERMISSION_ID", System.Data.DbType.Int32, Criteria.PermissionId);
                database.AddParameter("PERMISSION_NAME", System.Data.DbType.String, Criteria.PermissionName);
                using (System.Data.IDataReader reader = database.ExecuteReader(true, "S_T_PERMISSION_SELECT_WITH_NULL")) {
                    while (reader.Read()) {
                        Add(new Permission(reader));
                    }
                }
            } catch (Exception ex) {
                System.Diagnostics.EventLog.WriteEntry("Test.Permission", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
            return this;
        }

        /// <summary>
        /// Reads from the reader's current position to the end of its current result set and leaves
        /// the reader open, so the caller can move on to a later result set.
        /// </summary>
        public PermissionList Fetch(System.Data.IDataReader reader) {
            InnerList.Clear();

            try {
                while ((reader.Read())) {
                    Add(new Permission(reader));
                }
            } catch (Exception ex) {
                System.Diagnostics.EventLog.WriteEntry("Test.Permission", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
            return this;
        }

        /// <summary>
        /// Each call flips the order before sorting: a descending order turns ascending, and any
        /// other order turns descending, so two calls in a row give opposite orders.
        /// </summary>
        public override void Sort() {
            if (SortingOrder == GenericComparer.SortOrder.Descending) {
                SortingOrder = GenericComparer.SortOrder.Ascending;
            } else {
                SortingOrder = GenericComparer.SortOrder.Descending;
            }
            base.Sort();
        }

        /// <summary>
        /// Saves items in list order; an exception ends the loop, and the items after it stay
        /// unsaved.
        /// </summary>
        public void Save() {
            foreach (Permission permission in InnerList) {
                permission.Save();
            }

        }

        public void Remove() {

            foreach (Permission permission in InnerList) {
                permission.Remove();
            }
        }

        #endregion

    }
}
