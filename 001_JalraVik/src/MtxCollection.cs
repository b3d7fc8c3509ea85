using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace JalraVik
{
	/// <summary>
	/// A collection of TMtxCollectionItem, owned by a component (base of the connector collections).
	/// </summary>
	[TUnitName("JalraVik.MtxVecBase")]
	public partial class TMtxCollection: MarshalByRefObject
	{
		[ComVisible(false)][CLSCompliant(false)]
		public class __Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile __Class Instance;
			public __Class()
			{
				FInstanceTypeHandle = typeof(TMtxCollection).TypeHandle;
			}

			static __Class()
			{
				Instance = new __Class();
				RuntimeHelpers.RunClassConstructor(typeof(TMtxCollection).TypeHandle);
			}
		}

		internal ArrayList FItems = new ArrayList();
		internal Component FOwner;

		public TMtxCollection()
		{
		}

		public TMtxCollection(Component AOwner)
		{
			FOwner = AOwner;
		}
	}

	/// <summary>
	/// An item of a TMtxCollection. Created with a collection, it adds itself to it.
	/// </summary>
	[TUnitName("JalraVik.MtxVecBase")]
	public partial class TMtxCollectionItem: MarshalByRefObject
	{
		[ComVisible(false)][CLSCompliant(false)]
		public class __Class: Borland.Delphi.__na21253d601aa31a4612b438b
		{
			internal static volatile __Class Instance;
			public __Class()
			{
				FInstanceTypeHandle = typeof(TMtxCollectionItem).TypeHandle;
			}

			static __Class()
			{
				Instance = new __Class();
				RuntimeHelpers.RunClassConstructor(typeof(TMtxCollectionItem).TypeHandle);
			}

			public virtual Object ObjectFactory(Object Collection)
			{
				Object Result = new TMtxCollectionItem(Collection);
				return Result;
			}

			public virtual Object ObjectFactory()
			{
				Object Result = new TMtxCollectionItem();
				return Result;
			}
		}

		internal TMtxCollection FCollection;

		public TMtxCollectionItem()
		{
		}

		public TMtxCollectionItem(Object Collection)
		{
			this.Collection = (TMtxCollection)Collection;
		}

		/// <summary>
		/// The collection that holds the item; setting it moves the item, null takes it out.
		/// </summary>
		public TMtxCollection Collection
		{
			get { return FCollection; }
			set
			{
				if (FCollection == value) return;
				if (FCollection != null) FCollection.FItems.Remove(this);
				FCollection = value;
				if (FCollection != null) FCollection.FItems.Add(this);
			}
		}
	}
}
