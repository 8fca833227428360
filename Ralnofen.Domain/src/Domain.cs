/*
 * Defines four record wrappers and a matching collection for each, all built on one pattern over
 * BaseObjectWrapper and BaseObjectWrapperCollection. Each property reads and writes its value
 * through GetProperty and SetProperty under a string key equal to the property name, so the base
 * class holds the state. Each collection narrows the base indexer and lookup methods to its own
 * wrapper type by casting items from the shared _List. MDetail and MMaster also expose a typed
 * collection read from the SubDomain indexer.
 */
using System;
using System.Data;
using Ralnofen.DBOGenerator;

namespace Ralnofen.Domain 
{
	public class MDetail: BaseObjectWrapper
	{
		#region Constructors

		public MDetail()
		{
		}
		#endregion
		#region Properties

		public int PrimaryKey
		{
			get
			{
				// The key must match the name the base stores. The (int) cast unboxes, so it needs
				// a boxed int and throws NullReferenceException on null.
				return (int)GetProperty("PrimaryKey");
			}
			set
			{
				SetProperty("PrimaryKey",value);
			}
		}
		public int MasterKey
		{
			get
			{
				return (int)GetProperty("MasterKey");
			}
			set
			{
				SetProperty("MasterKey",value);
			}
		}
		public int ItemKey
		{
			get
			{
				return (int)GetProperty("ItemKey");
			}
			set
			{
				SetProperty("ItemKey",value);
			}
		}
		public double Qty
		{
			get
			{
				// Only a boxed double passes this unboxing cast. A stored boxed int or float
				// throws InvalidCastException rather than converting.
				return (double)GetProperty("Qty");
			}
			set
			{
				SetProperty("Qty",value);
			}
		}
		#endregion
		#region Helpers SubDomain

		public MItemCollection MItem_LookUp
		{
			get
			{
				// Reads SubDomain under the pair "MItem" and "LookUp" and casts the result. Null
				// passes through, and any other type throws InvalidCastException.
				return (MItemCollection)SubDomain["MItem","LookUp"];
			}
		}
		#endregion
	}
	#region	class MDetailCollection

	public class MDetailCollection : BaseObjectWrapperCollection
	{
		#region Implementation

		public MDetailCollection()
		{
		}
		/// <summary>
		/// Hides the base indexer with new, so the typed result appears only through an
		/// MDetailCollection reference.
		/// </summary>
		public new MDetail this[int index]
		{
			get
			{
				return (MDetail)CreateObject(index);
			}
		}
		public override object CreateObject(int index)
		{
			// Out-of-range indexes such as -1 or Count return null instead of throwing, so indexer
			// callers must check for null.
			if(index >=0 && index < _List.Count)
				return (MDetail)_List[index];
			return null;
		}
		#endregion	
		/// <summary>
		/// Casts the base lookup result: null stays null, and a non-MDetail throws.
		/// </summary>
		public new virtual MDetail GetObjectWrapper(string _filter)
		{
			return (MDetail)base.GetObjectWrapper(_filter);
		}

		public new virtual MDetail GetObjectWrapper(DataRow _filter)
		{
			return (MDetail)base.GetObjectWrapper(_filter);
		}
	}
	#endregion
	public class MIdentity: BaseObjectWrapper
	{
		#region Constructors

		public MIdentity()
		{
		}
		#endregion
		#region Properties

		public string TableName
		{
			get
			{
				return (string)GetProperty("TableName");
			}
			set
			{
				SetProperty("TableName",value);
			}
		}
		public int IdentityValue
		{
			get
			{
				return (int)GetProperty("IdentityValue");
			}
			set
			{
				SetProperty("IdentityValue",value);
			}
		}
		#endregion
		#region Helpers SubDomain
		#endregion
	}
	#region	class MIdentityCollection

	public class MIdentityCollection : BaseObjectWrapperCollection
	{
		#region Implementation

		public MIdentityCollection()
		{
		}
		public new MIdentity this[int index]
		{
			get
			{
				return (MIdentity)CreateObject(index);
			}
		}
		public override object CreateObject(int index)
		{
			if(index >=0 && index < _List.Count)
				return (MIdentity)_List[index];
			return null;
		}
		#endregion	
		public new virtual MIdentity GetObjectWrapper(string _filter)
		{
			return (MIdentity)base.GetObjectWrapper(_filter);
		}

		public new virtual MIdentity GetObjectWrapper(DataRow _filter)
		{
			return (MIdentity)base.GetObjectWrapper(_filter);
		}
	}
	#endregion
	public class MItem: BaseObjectWrapper
	{
		#region Constructors

		public MItem()
		{
		}
		#endregion
		#region Properties

		public int PrimaryKey
		{
			get
			{
				return (int)GetProperty("PrimaryKey");
			}
			set
			{
				SetProperty("PrimaryKey",value);
			}
		}
		public string Name
		{
			get
			{
				// A (string) cast of null yields null, so unlike the int getters this one does not
				// throw on a missing value.
				return (string)GetProperty("Name");
			}
			set
			{
				SetProperty("Name",value);
			}
		}
		#endregion
		#region Helpers SubDomain
		#endregion
	}
	#region	class MItemCollection

	public class MItemCollection : BaseObjectWrapperCollection
	{
		#region Implementation

		public MItemCollection()
		{
		}
		public new MItem this[int index]
		{
			get
			{
				return (MItem)CreateObject(index);
			}
		}
		public override object CreateObject(int index)
		{
			if(index >=0 && index < _List.Count)
				return (MItem)_List[index];
			return null;
		}
		#endregion	
		public new virtual MItem GetObjectWrapper(string _filter)
		{
			return (MItem)base.GetObjectWrapper(_filter);
		}

		public new virtual MItem GetObjectWrapper(DataRow _filter)
		{
			return (MItem)base.GetObjectWrapper(_filter);
		}
	}
	#endregion
	public class MMaster: BaseObjectWrapper
	{
		#region Constructors

		public MMaster()
		{
		}
		#endregion
		#region Properties

		public int PrimaryKey
		{
			get
			{
				return (int)GetProperty("PrimaryKey");
			}
			set
			{
				SetProperty("PrimaryKey",value);
			}
		}
		public DateTime PurchaseDate
		{
			get
			{
				// Unboxes to DateTime, so a stored null or DBNull makes this getter throw.
				return (DateTime)GetProperty("PurchaseDate");
			}
			set
			{
				SetProperty("PurchaseDate",value);
			}
		}
		#endregion
		#region Helpers SubDomain

		public MDetailCollection MDetail_MasterDetail
		{
			get
			{
				// Same pattern as MItem_LookUp, keyed by "MDetail" and "MasterDetail".
				return (MDetailCollection)SubDomain["MDetail","MasterDetail"];
			}
		}
		#endregion
	}
	#region	class MMasterCollection

	public class MMasterCollection : BaseObjectWrapperCollection
	{
		#region Implementation

		public MMasterCollection()
		{
		}
		public new MMaster this[int index]
		{
			get
			{
				return (MMaster)CreateObject(index);
			}
		}
		public override object CreateObject(int index)
		{
			// Assumes the item at this position is an MMaster; any other type throws
			// InvalidCastException.
			if(index >=0 && index < _List.Count)
				return (MMaster)_List[index];
			return null;
		}
		#endregion	
		public new virtual MMaster GetObjectWrapper(string _filter)
		{
			return (MMaster)base.GetObjectWrapper(_filter);
		}

		public new virtual MMaster GetObjectWrapper(DataRow _filter)
		{
			return (MMaster)base.GetObjectWrapper(_filter);
		}
	}
	#endregion
}
