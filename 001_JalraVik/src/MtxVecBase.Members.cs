using System;
using System.Runtime.Serialization;

namespace JalraVik
{
	/// <summary>
	/// Pool of free objects: Get hands one out (a new one when the pool is empty), Put takes
	/// one back, reset to an empty real object over its full storage.
	/// </summary>
	public partial class TAbstractMtxVecCache
	{
		internal System.Collections.Generic.Stack<TMtxVec> FItems = new System.Collections.Generic.Stack<TMtxVec>();

		/// <summary>
		/// A new object of the kind the cache holds; the base cache holds none.
		/// </summary>
		internal virtual TMtxVec NewItem()
		{
			return null;
		}

		internal virtual void ResetItem(TMtxVec Item)
		{
		}

		internal TMtxVec Get()
		{
			lock (FItems)
				if (FItems.Count > 0) return FItems.Pop();
			return NewItem();
		}

		internal void Put(TMtxVec Item)
		{
			Item.SetFullRange();
			ResetItem(Item);
			lock (FItems) FItems.Push(Item);
		}

		public virtual void Dispose()
		{
			lock (FItems)
				while (FItems.Count > 0) FItems.Pop().Dispose();
		}
	}

	public partial class TVecCache
	{
		internal override TMtxVec NewItem()
		{
			return new TVec();
		}

		internal override void ResetItem(TMtxVec Item)
		{
			((TVec)Item).Size(0, false);
		}
	}

	public partial class TMtxCache
	{
		internal override TMtxVec NewItem()
		{
			return new TMtx();
		}

		internal override void ResetItem(TMtxVec Item)
		{
			((TMtx)Item).Size(0, 0, false);
		}
	}

	public partial class TDFTIDescriptorCache
	{
		public void Dispose()
		{
		}
	}

	public partial class TMtxVecController
	{
		public void Dispose()
		{
		}
	}

	public partial class TMtxVecPoolItem
	{
		public void Dispose()
		{
		}
	}

	public partial class TMtxVecReport
	{
		/// <summary>
		/// The report text.
		/// </summary>
		public string Text;

		public TMtxVecReport(string Astring)
		{
			Text = Astring;
		}

		public void Dispose()
		{
		}
	}
}
