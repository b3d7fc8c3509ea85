/*
 * Defines the TCpuType processor enumeration, stored as uint, and the library's exception types.
 * EMtxVecRangeError and EMtxVecInvalidArgument derive from EMtxVecException, so a handler for that
 * base type catches both, while EOutOfMemory derives straight from Exception and escapes such a
 * handler.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;

namespace JalraVik
{
    /// <summary>
    /// Processor types.
    /// </summary>
    [TUnitName("JalraVik.IppsplTypes")]
    public enum TCpuType : uint
    {
        /// <summary>
        /// Zero, so a default-initialized TCpuType field reads as unknown.
        /// </summary>
        cpuUnknown = 0,
        cpuPP = 1,
        cpuPMX = 2,
        cpuPPR = 3,
        cpuPII = 4,
        cpuPIII = 5,
        cpuP4 = 6,
        cpuP4HT = 7,
        cpuP4HT2 = 8,
        cpuCentrino = 9,
        cpuCoreSolo = 10,
        cpuCoreDuo = 11,
        /// <summary>
        /// Values skip 12 to 15 here, and later gaps follow, so the members are not contiguous.
        /// </summary>
        cpuITP = 16,
        cpuITP2 = 17,
        cpuEM64T = 32,
        cpuC2D = 33,
        cpuC2Q = 34,
        cpuPenryn = 35,
        cpuBonnell = 36,
        cpuNehalem = 37,
        cpuNext = 38,
        cpuSSE = 64,
        cpuSSE2 = 65,
        cpuSSE3 = 66,
        cpuSSSE3 = 67,
        cpuSSE41 = 68,
        cpuSSE42 = 69,
        cpuX8664 = 96
    }

    /// <summary>
    /// Exception raised by TMtxVec library.
    /// </summary>
    public partial class EMtxVecException
        : Exception
    {
    }

    /// <summary>
    /// OutOfMemory exception.
    /// </summary>
    public partial class EOutOfMemory
        : Exception
    {
    }

    /// <summary>
    /// EMtxVecRangeError
    /// </summary>
    public partial class EMtxVecRangeError
        : EMtxVecException
    {
    }

    /// <summary>
    /// Invalid argument supplied.
    /// </summary>
    public partial class EMtxVecInvalidArgument
        : EMtxVecException
    {
    }
}
