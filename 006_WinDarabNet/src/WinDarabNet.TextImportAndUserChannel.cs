/*
 * TextImport exposes import settings and operations. Each member reads the interface pointer from
 * the first slot of the inherited handle and passes it to a Thunks call, converting enums by cast
 * and booleans to and from shorts. ChannelBase2 keeps a UserChannelHandle beside the base handle.
 * Whenever the base interface changes, OnInterfaceChanged copies the new pointer into that handle,
 * and Interface reads it back. UserChannel has only an internal constructor, so instances are
 * created inside the assembly, and GetWrapper returns one only when the base wrapper lookup finds
 * a UserChannel.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using WinDarab;

namespace WinDarabNet
{
	public partial class TextImport : NativeObject
	{
		public unsafe TextEncoding Encoding
		{
			get
			{
				long iface;
				if (this == null)
				{
					iface = 0L;
				}
				else
				{
					iface = *(long*)m_Ptr;
				}
				// The cast keeps the numeric value, so each TextEncoding member maps to the
				// TextEncodingValue with the same number.
				TextEncodingValue encoding = Thunks.csa(iface);
				GC.KeepAlive(this);
				return (TextEncoding)encoding;
			}
			set
			{
				long iface;
				if (this == null)
				{
					iface = 0L;
				}
				else
				{
					iface = *(long*)m_Ptr;
				}
				Thunks.csb(iface, (TextEncodingValue)value);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool EnableCompression
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				long iface;
				if (this == null)
				{
					iface = 0L;
				}
				else
				{
					iface = *(long*)m_Ptr;
				}
				// Any nonzero native value reads as true, not only 1.
				bool result = Thunks.cse(iface) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				long iface;
				if (this == null)
				{
					iface = 0L;
				}
				else
				{
					iface = *(long*)m_Ptr;
				}
				// True is sent as 1 and false as 0.
				Thunks.csf(iface, (short)(value ? 1 : 0));
				GC.KeepAlive(this);
			}
		}

		public unsafe bool PasswordIsProtected
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				long iface;
				if (this == null)
				{
					iface = 0L;
				}
				else
				{
					iface = *(long*)m_Ptr;
				}
				bool result = Thunks.csk(iface) != 0;
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				long iface;
				if (this == null)
				{
					iface = 0L;
				}
				else
				{
					iface = *(long*)m_Ptr;
				}
				Thunks.csl(iface, (short)(value ? 1 : 0));
				GC.KeepAlive(this);
			}
		}

		public unsafe int Progress
		{
			get
			{
				long iface;
				if (this == null)
				{
					iface = 0L;
				}
				else
				{
					iface = *(long*)m_Ptr;
				}
				// The value comes back unchanged, with no range check or scaling.
				int result = Thunks.cso(iface);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe void CancelImport()
		{
			long iface;
			if (this == null)
			{
				iface = 0L;
			}
			else
			{
				iface = *(long*)m_Ptr;
			}
			Thunks.csn(iface);
			GC.KeepAlive(this);
		}

		public unsafe void ScanSourceFile()
		{
			long iface;
			if (this == null)
			{
				iface = 0L;
			}
			else
			{
				iface = *(long*)m_Ptr;
			}
			Thunks.csp(iface);
			GC.KeepAlive(this);
		}
	}
	internal partial class UserChannelHandle
	{
		private unsafe IUserChannel* m_Ptr;

		public unsafe UserChannelHandle()
		{
			// Starts at zero, so Interface yields a null pointer until OnInterfaceChanged assigns
			// one.
			m_Ptr = (IUserChannel*)0L;
		}

		[SpecialName]
		public unsafe IUserChannel* op_Implicit()
		{
			return m_Ptr;
		}
	}

	public class ChannelBase2 : Channel
	{
		internal readonly UserChannelHandle m_Ptr;

		internal static unsafe UserChannel GetWrapper(IUserChannel* iface)
		{
			// The as cast gives null when the wrapper found is some other channel type.
			return ChannelBase.GetWrapper((IChannel*)iface) as UserChannel;
		}

		internal override unsafe void OnInterfaceChanged()
		{
			IChannel* iface;
			if (this == null)
			{
				iface = null;
			}
			else
			{
				// base.m_Ptr is the NativeObject handle, which is hidden by this class's own m_Ptr
				// field of the same name.
				iface = (IChannel*)(*(long*)base.m_Ptr);
			}
			m_Ptr.op_Assign((IUnknown*)iface);
			GC.KeepAlive(this);
		}

		internal unsafe IUserChannel* Interface
		{
			get
			{
				return m_Ptr.op_Implicit();
			}
		}

		public ChannelBase2()
		{
			// Created in the constructor, so the handle exists before any binding runs
			// OnInterfaceChanged and assigns into it.
			m_Ptr = new UserChannelHandle();
		}
	}

	public class UserChannel : ChannelBase2
	{
		internal UserChannel() { }
	}
}
