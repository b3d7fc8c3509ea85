/*
 * Holds a native IDataFileProperty pointer, which starts as null, and returns it unchanged from
 * op_Implicit.
 */
using System.Runtime.CompilerServices;

namespace WinDarabNet
{
    partial class NativePointerHolder
    {
        private unsafe global::WinDarab.IDataFileProperty* m_Ptr;

        public unsafe NativePointerHolder()
        {
            m_Ptr = null;
        }

        [SpecialName]
        public unsafe global::WinDarab.IDataFileProperty* op_Implicit()
        {
            return m_Ptr;
        }
    }
}
