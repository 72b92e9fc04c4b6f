/*
 * Keeps BusinessObject items in a sortable collection, loads them from a stored-procedure query or
 * from an open reader, and passes Save and Remove on to every item. BusinessObjectFilter carries
 * the optional id and name sent as query parameters. Both Fetch methods empty the list before
 * reading.
 */
using System;
using Framework.Data;
using System.Collections;
using Framework.SortableCollection;
using System.Collections.Generic;

namespace  Framework.Security.Library
{
    public class BusinessObjectList : SortableCollectionBase
	{			
		/// <summary>
		/// Both maps hold display labels keyed by property name; the constructor sets each label to
		/// the property name itself.
		/// </summary>
		public IDictionary ArabicName = new Dictionary<string,string>();
		public IDictionary EnglishName = new Dictionary<string,string>();
		public BusinessObjectList() : base()
		{
			this.SortObjectType = typeof(BusinessObject);
			this.ArabicName.Add("BusinessObjectId","BusinessObjectId");
			this.ArabicName.Add("BusinessObjectName","BusinessObjectName");
			this.EnglishName.Add("BusinessObjectId","BusinessObjectId");
			this.EnglishName.Add("BusinessObjectName","BusinessObjectName");
		}
		public BusinessObject this[int index]
		{
			get { return (BusinessObject)this.InnerList[index]; }
		}

		public void Add(BusinessObject businessobject) 
		{
			InnerList.Add(businessobject);
		}

		public void Remove(BusinessObject businessobject) 
		{
			// Items match when CompareTo returns zero, not by reference, so an equal but separate
			// object removes the first match.
			if(Contains(businessobject) == false) return;
			for (int i = 0; i <= InnerList.Count; i++)
			{	
				BusinessObject obj = (BusinessObject)InnerList[i];
				if (obj.CompareTo(businessobject) == 0)
				{
						RemoveAt(i);
						return;
				}
			}
		}

		public bool Contains(BusinessObject businessobject) 
		{
			foreach (BusinessObject item in InnerList)
			{
				if (item.CompareTo(businessobject) == 0)
				{
					return true;
				}
			}
			return false;
		}

		protected override void OnValidate(Object value)
		{
			base.OnValidate(value);

			if (!(value is BusinessObject))
			{
				throw new ArgumentException("Collection only supports items of type BusinessObject");
			}
		}

		public int IndexOf(BusinessObject businessobject) 
		{

			// Unlike Contains, this uses the inner list's IndexOf, which matches by Equals rather
			// than CompareTo.
			return InnerList.IndexOf(businessobject);
		}


		public BusinessObject[] ToArray() 
		{
			return (BusinessObject[])this.InnerList.ToArray(typeof(BusinessObject));
		}

		public BusinessObjectList Fetch(BusinessObjectFilter Criteria)
		{
			IDatabase database = Database.GetDatabase();
			// Clearing comes first, so a failed query leaves the list empty or holding only the
			// rows read before the error.
			this.InnerList.Clear();
			try
			{
				
				database.AddParameter("BUSINESS_OBJECT_ID", System.Data.DbType.Int32, Criteria.BusinessObjectId);
				database.AddParameter("BUSINESS_OBJECT_NAME", System.Data.DbType.String, Criteria.BusinessObjectName);
 
				using (System.Data.IDataReader reader = database.ExecuteReader(true, "S_T_BUSINESS_OBJECT_SELECT_WITH_NULL"))
				{
					while (reader.Read())
					{
						this.Add(new BusinessObject(reader));
					}
				}
			}	
			catch( Exception ex )
			{				
				 // The message is logged under this event source, then the exception goes back to
				 // the caller.
				 System.Diagnostics.EventLog.WriteEntry("Test.BusinessObject", ex.Message,  System.Diagnostics.EventLogEntryType.Error);

                throw ex;
			}
			return this;
		}
		/// <summary>
		/// Reads all remaining rows from a reader the caller owns; this method never disposes it.
		/// </summary>
		public BusinessObjectList Fetch(System.Data.IDataReader reader)
		{
			this.InnerList.Clear();
			
			try
			{
				while(reader.Read())
				{
					this.Add(new BusinessObject(reader));
				}
			}	
			catch( Exception ex )
			{				
				 System.Diagnostics.EventLog.WriteEntry("Test.BusinessObject", ex.Message,  System.Diagnostics.EventLogEntryType.Error);

                throw ex;
			}
			return this;
		}

		public override void Sort()
		{
			// Each call flips direction: Descending becomes Ascending and any other order becomes
			// Descending, so two calls restore the first order.
			if (SortingOrder == GenericComparer.SortOrder.Descending)
			{
				SortingOrder = GenericComparer.SortOrder.Ascending;
			}else{
				SortingOrder = GenericComparer.SortOrder.Descending;
			}
			base.Sort();
		}

		public void Save()
		{            
            // Items are saved in list order; if one throws, earlier items stay saved and later
            // ones are skipped.
            foreach (BusinessObject businessobject in this.InnerList)
			{
				businessobject.Save();
			}
  		}    
        
        public void Remove()
		{            
            foreach (BusinessObject businessobject in this.InnerList)
			{
				businessobject.Remove();
			}
  		} 
	}
	/// <summary>
	/// Each property is nullable so that a criterion can be left unset.
	/// </summary>
	public class BusinessObjectFilter
	{
		private int? _businessobjectid;
		public int? BusinessObjectId
		{
			get { return this._businessobjectid; }
			set { this._businessobjectid = value; }
		}
		private string _businessobjectname;
		public string BusinessObjectName
		{
			get { return this._businessobjectname; }
			set { this._businessobjectname = value; }
		}
		#region Constructors

		public BusinessObjectFilter()
		{
			
		}
		#endregion  
	}	
}
