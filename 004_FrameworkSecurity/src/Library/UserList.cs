/*
 * Keeps an in-memory list of User objects filled from a stored procedure or from a supplied
 * reader, with sorting and item-by-item save and delete. Both Fetch overloads clear the list first
 * and return the same instance, so results replace the contents rather than adding to them.
 * Contains and Remove rely on User.CompareTo for equality, and IndexOf relies on Equals.
 */
using System.Collections;
using Framework.SortableCollection;
using System;
using System.Collections.Generic;

namespace Framework.Security.Library {
    public class UserList : SortableCollectionBase {

        /// <summary>
        /// Each property name maps to a display label, here the name itself; Password is listed
        /// like the other columns.
        /// </summary>
        public IDictionary ArabicName = new Dictionary<string, string>();
        public IDictionary EnglishName = new Dictionary<string, string>();

        #region Constructor

        public UserList() {
            SortObjectType = typeof(User);
            ArabicName.Add("UserId", "UserId");
            ArabicName.Add("UserName", "UserName");
            ArabicName.Add("Password", "Password");
            EnglishName.Add("UserId", "UserId");
            EnglishName.Add("UserName", "UserName");
            EnglishName.Add("Password", "Password");
        }

        #endregion

        #region Members

        public User this[int index] {
            get { return (User)InnerList[index]; }
        }

        public new void Add(User user) {
            InnerList.Add(user);
        }

        /// <summary>
        /// Removes just the first matching user and returns quietly when none matches.
        /// </summary>
        public void Remove(User user) {
            if (!Contains(user)) return;
            for (int i = 0; i <= InnerList.Count; i++) {
                User temp = (User)InnerList[i];
                if (temp.CompareTo(user) == 0) {
                    base.RemoveAt(i);
                    break;
                }
            }
        }

        public bool Contains(User user) {
            foreach (User temp in InnerList) {
                if (temp.CompareTo(user) == 0) {
                    return true;
                }
            }
            return false;
        }

        protected override void OnValidate(object value) {
            base.OnValidate(value);
            if (!(value is User)) {
                throw new ArgumentException("Collection only supports items of type User");
            }
        }

        /// <summary>
        /// Uses Equals instead of CompareTo, so its answer may differ from Contains.
        /// </summary>
        public int IndexOf(User user) {
            return InnerList.IndexOf(user);
        }

        public User[] ToArray() {
            return (User[])this.InnerList.ToArray(typeof(User));
        }

        #endregion

        #region Methods

        /// <summary>
        /// The password filter is sent as a binary parameter, exactly as the byte array holds it.
        /// Failures, including a null Criteria, are logged to the event log and rethrown, and rows
        /// read before a failure stay in the list.
        /// </summary>
        public UserList Fetch(UserFilter Criteria) {
            Framework.Data.IDatabase database = Framework.Data.Database.GetDatabase();
            InnerList.Clear();
            try {
                database.AddParameter("USER_ID", System.Data.DbType.Int32, Criteria.UserId);
                database.AddParameter("USER_NAME", System.Data.DbType.String, Criteria.UserName);
                database.AddParameter("PASSWORD", System.Data.DbType.Binary, Criteria.Password);
                // Disposing the reader here ends the query even if building a user throws.
                using (System.Data.IDataReader reader = database.ExecuteReader(true, "S_T_USER_SELECT_WITH_NULL")) {
                    while (reader.Read()) {
                        Add(new User(reader));
                    }
                }
            } catch (Exception ex) {
                System.Diagnostics.EventLog.WriteEntry("Test.User", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
            return this;
        }

        /// <summary>
        /// Reads from the current position to the end of the current result set and leaves the
        /// reader open for the caller.
        /// </summary>
        public UserList Fetch(System.Data.IDataReader reader) {
            InnerList.Clear();

            try {
                while ((reader.Read())) {
                    Add(new User(reader));
                }
            } catch (Exception ex) {
                System.Diagnostics.EventLog.WriteEntry("Test.User", ex.Message, System.Diagnostics.EventLogEntryType.Error);
                throw ex;
            }
            return this;
        }

        /// <summary>
        /// Flips the order on every call before sorting; a list sorted descending becomes ascending
        /// on the next call.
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
        /// Saves in list order and stops at the first exception.
        /// </summary>
        public void Save() {
            foreach (User user in InnerList) {
                user.Save();
            }

        }

        public void Remove() {

            foreach (User user in InnerList) {
                user.Remove();
            }
        }

        #endregion

    }
}
