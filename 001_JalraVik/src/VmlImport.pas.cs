using System;
using System.Runtime.InteropServices;
using JalraVik.Units;
namespace JalraVik
{
    /// <summary>
    /// Sequential, unpadded layout keeps the fields in declaration order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Borland.Delphi.TUnitName("JalraVik.VmlImport")]
    public struct TERROR_STRUCTURE
    {
        public int ICODE;
        public int IINDEX;
        public double DBA1;
        public double DBA2;
        public double DBR1;
        public double DBR2;
        public byte[] CFUNCNAME;
        public int IFUNCNAMELEN;
        public void __Initialize__()
        {
            // Call this before use: a default struct leaves CFUNCNAME null, so CloneArrays would
            // throw.
            CFUNCNAME = new byte[65];
        }

        public void CloneArrays()
        {
            // Struct copies share the array, so this gives the copy its own buffer.
            CFUNCNAME = (byte[])CFUNCNAME.Clone();
        }

        static TERROR_STRUCTURE()
        {
            // Forces VmlImport's static constructor to run first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VmlImport).TypeHandle);
        }
    }
}
