using System;
using System.ComponentModel;
using Borland.Delphi;

namespace JalraVik
{
	/// <summary>
	/// Base of the designer components. While a designer loads a component (between BeginInit
	/// and EndInit) IsLoading is true, so property setters do not recalculate. An owner passed
	/// to the constructor that sits in a container takes the component into the same container.
	/// Destroy frees what a component holds; Dispose (by the caller or the container) calls it once.
	/// </summary>
	public class TMtxComponent: Component, ISupportInitialize
	{
		/// <summary>
		/// Set by Destroy once the component's objects are freed, so a second Destroy does nothing.
		/// </summary>
		protected internal bool Disposed_;
		internal bool FLoading;
		internal bool FDestroying;

		public TMtxComponent()
		{
		}

		public TMtxComponent(Component AOwner)
		{
			if (AOwner != null && AOwner.Site != null && AOwner.Site.Container != null)
				AOwner.Site.Container.Add(this);
		}

		public TMtxComponent(IContainer aContainer)
		{
			aContainer.Add(this);
		}

		public bool IsLoading()
		{
			return FLoading;
		}

		/// <summary>
		/// Whether the designer stores the component's data properties; components store them.
		/// </summary>
		public virtual bool AllowStreaming()
		{
			return true;
		}

		/// <summary>
		/// Name of the design-time editor class of the component; none by default.
		/// </summary>
		public virtual string EditorClass()
		{
			return "";
		}

		/// <summary>
		/// Compares two strings ordinally: 0 when equal, negative when S1 sorts first.
		/// </summary>
		protected static int StrCompare(string S1, string S2)
		{
			return string.CompareOrdinal(S1, S2);
		}

		public void BeginInit()
		{
			FLoading = true;
		}

		public void EndInit()
		{
			FLoading = false;
		}

		/// <summary>
		/// Frees the component; descendants free their own objects first, then call this.
		/// </summary>
		public virtual void Destroy()
		{
			if (FDestroying) return;
			FDestroying = true;
			Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && !FDestroying)
			{
				FDestroying = true;
				Destroy();
			}
			base.Dispose(disposing);
		}

		[System.Runtime.InteropServices.ComVisible(false)][CLSCompliant(false)]
		public class __Class: Borland.Delphi.TClass
		{
			internal static volatile __Class Instance;
			public __Class()
			{
				FInstanceTypeHandle = typeof(TMtxComponent).TypeHandle;
			}

			static __Class()
			{
				Instance = new __Class();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMtxComponent).TypeHandle);
			}

			public virtual object ObjectFactory(Component AOwner)
			{
				object Result = new TMtxComponent(AOwner);
				return Result;
			}
		}
	}
}
