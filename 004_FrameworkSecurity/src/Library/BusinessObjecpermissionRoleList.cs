/*
 * Keeps a typed collection of permission-role rows on top of SortableCollectionBase. It fills the
 * collection from the database or from a reader that another fetch has already opened. Fetch
 * clears the list before loading, so the list always holds only the latest result. Contains and
 * Remove match items by database key through CompareTo, while IndexOf matches by reference. Save
 * and Remove pass down to each item, which writes or deletes its own row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

using Framework.Data;
using Framework.SortableCollection;

namespace Framework.Security.Library
{
    public class BusinessObjecpermissionRoleList : SortableCollectionBase
    {
        #region Custom Properties
        /// <summary>
        /// Both maps key each of the four property names to a string. As filled here, every value
        /// equals its key.
        /// </summary>
        public IDictionary ArabicName = new Dictionary<string, string>();
        public IDictionary EnglishName = new Dictionary<string, string>();
        #endregion

        #region Constructors
        public BusinessObjecpermissionRoleList()
        {
            // allow the collection to be sorted by use of Sort() method
            this.SortObjectType = typeof(BusinessObjecpermissionRole);
        
            // initializing the column names
                ArabicName.Add("BusinessObjectPermissionRoleId", "BusinessObjectPermissionRoleId");
            ArabicName.Add("RoleId", "RoleId");
            ArabicName.Add("PermissionId", "PermissionId");
            ArabicName.Add("BusinessObjectId", "BusinessObjectId");
        
                EnglishName.Add("BusinessObjectPermissionRoleId", "BusinessObjectPermissionRoleId");
            EnglishName.Add("RoleId", "RoleId");
            EnglishName.Add("PermissionId", "PermissionId");
            EnglishName.Add("BusinessObjectId", "BusinessObjectId");
        
        }
        #endregion

        #region Collection Custom Methods
        public BusinessObjecpermissionRole this[int index]
        {
            get { return ((BusinessObjecpermissionRole)(InnerList[index])); }
        }

        public void Add(BusinessObjecpermissionRole businessobjecpermissionrole)
        {
            InnerList.Add(businessobjecpermissionrole);
        }

        /// <summary>
        /// Matches by key, not by reference, so a separate object loaded with the same key removes
        /// the stored one. An item that is not in the list leaves the list unchanged.
        /// </summary>
        public void Remove(BusinessObjecpermissionRole businessobjecpermissionrole)
        {
            if (Contains(businessobjecpermissionrole) == false) return;

            for (int i = 0; i <= InnerList.Count; i++)
            {
                BusinessObjecpermissionRole objCM = (BusinessObjecpermissionRole)InnerList[i];
                if (objCM.CompareTo(businessobjecpermissionrole) == 0)
                {
                    RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Items that have no key match only themselves, through the identity fallback in
        /// CompareTo.
        /// </summary>
        public bool Contains(BusinessObjecpermissionRole businessobjecpermissionrole)
        {
            foreach (BusinessObjecpermissionRole item in InnerList)
            {
                if (item.CompareTo(businessobjecpermissionrole) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// After the base checks, any value that is not a BusinessObjecpermissionRole is rejected
        /// with ArgumentException.
        /// </summary>
        protected override void OnValidate(Object value)
        {
            //Make sure the value added is of Type BusinessObjecpermissionRole
            base.OnValidate(value);
            if (!(value is BusinessObjecpermissionRole))
            {
                throw new ArgumentException("Collection only supports items of type BusinessObjecpermissionRole");
            }
        }

        /// <summary>
        /// Uses InnerList.IndexOf, which relies on Equals. This type does not override Equals, so
        /// only the same instance is found, unlike Contains.
        /// </summary>
        public int IndexOf(BusinessObjecpermissionRole businessobjecpermissionrole)
        {
            return InnerList.IndexOf(businessobjecpermissionrole);
        }

        public BusinessObjecpermissionRole[] ToArray()
        {
            return ((BusinessObjecpermissionRole[])InnerList.ToArray(typeof(BusinessObjecpermissionRole)));
        }

        #endregion

        #region Collection Bind Methods
        /// <summary>
        /// Sends all four criteria, null ones included, and returns this list so calls can be
        /// chained, as in list.Fetch(filter).Count.
        /// </summary>
        public BusinessObjecpermissionRoleList Fetch(BusinessObjecpermissionRoleFilter Criteria)
        {
            IDatabase db = Database.GetDatabase();
            InnerList.Clear();
            try
            {
                db.AddParameter("BUSINESS_OBJECT_PERMISSION_ROLE_ID", DbType.Int32, Criteria.BusinessObjectPermissionRoleId);
                db.AddParameter("ROLE_ID", DbType.Int32, Criteria.RoleId);
                db.AddParameter("PERMISSION_ID", DbType.Int32, Criteria.PermissionId);
                db.AddParameter("BUSINESS_OBJECT_ID", DbType.Int32, Criteria.BusinessObjectId);
            
                using (IDataReader reader = db.ExecuteReader(true, "S_T_BUSINESS_OBJECT_PERMISSION_ROLE_SELECT_WITH_NULL"))
                {
                    while (reader.Read())
                    {
                        Add(new BusinessObjecpermissionRole(reader));
                    }
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("Test.BusinessObjecpermissionRole", ex.Message, EventLogEntryType.Error);
                throw ex;
            }
            return this;
        }

        /// <summary>
        /// Reads from the reader's current position to the end of its current result set. The
        /// reader stays open and belongs to the caller.
        /// </summary>
        public BusinessObjecpermissionRoleList Fetch(IDataReader reader)
        {
            InnerList.Clear();
            try
            {
                while (reader.Read())
                {
                    Add(new BusinessObjecpermissionRole(reader));
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("Test.BusinessObjecpermissionRole", ex.Message, EventLogEntryType.Error);
                throw ex;
            }
            return this;
        }
        #endregion
        /// <summary>
        /// over ride the base sort method to sort the collection asc and desc
        /// </summary>
        public override void Sort()
        {
            // Each call flips the order before sorting, so two calls in a row sort the items in
            // opposite directions.
            if (this.SortingOrder == GenericComparer.SortOrder.Ascending)
                {
                    this.SortingOrder = GenericComparer.SortOrder.Descending;
                }
                else
                {
                    this.SortingOrder = GenericComparer.SortOrder.Ascending;
                }
                base.Sort();
        }
        
        /// <summary>
        /// an over defined save method to call the sub business classes
        /// </summary>
        public void Save()
        {
            // Each item inserts, updates or does nothing, according to its own flags.
            foreach (BusinessObjecpermissionRole item in InnerList)
            {
                item.Save();
            }
        }
        
        /// <summary>
        /// an over defined remove method to call the sub business classes
        /// </summary>
        public void Remove()
        {
            // Deletes every item's row but leaves the items in the list.
            foreach (BusinessObjecpermissionRole item in InnerList)
            {
                item.Remove();
            }
        }
    }
}
