/*
 * Lets the `Channel`, `Lap` and `DataFileProperty` thunks read and write members of host objects.
 * Each method takes the interface pointer `p` as a long and resolves it through `G`, `S`, `H` or
 * `C`. Booleans are returned to the thunks as 1 or 0. Time, sample and raster values are derived
 * from the channel's `Times` array. The compound setters write all but the last value through
 * `H(p).Set`, write the last through `S`, and then raise one combined name. The sink methods
 * attach the wrapper's `FirePropertyChanged` to a native block and detach it again.
 */
using System;
using System.Linq;
using WinDarab;
using static Thunks;

namespace WinDarabNet
{
    /// <summary>
    /// The thunks Channel, Lap and DataFileProperty call: each resolves the interface pointer to
    /// the host's object and reads or writes its member.
    /// </summary>
    internal static unsafe class NativeMethods
    {
        /// <summary>
        /// Converts `bool` to the 1 or 0 that the int-returning thunks pass back.
        /// </summary>
        static int B(bool value) => value ? 1 : 0;

        /// <summary>
        /// The wrapper `W(p)` returns for `p` must be a `ChannelBase`; any other type throws
        /// `InvalidCastException`.
        /// </summary>
        internal static void AdviseChannelSink(NativeBlock11* s, long p) => Thunks.Advise(s, p, ((ChannelBase)Thunks.W(p)).FirePropertyChanged);
        internal static void UnadviseChannelSink(NativeBlock11* s) => Thunks.Unadvise(s);
        internal static void AdviseLapSink(NativeBlock30* s, long p) => Thunks.Advise(s, p, ((LapBase)Thunks.W(p)).FirePropertyChanged);
        internal static void UnadviseLapSink(NativeBlock30* s) => Thunks.Unadvise(s);
        internal static void AdviseDataFilePropertySink(NativeBlock22* s, long p) => Thunks.Advise(s, p, ((DataFilePropertyBase)Thunks.W(p)).FirePropertyChanged);
        internal static void UnadviseDataFilePropertySink(NativeBlock22* s) => Thunks.Unadvise(s);

        internal static void SetChannelDataFile(long p, IDataFile* v) => S(p, "DataFile", Thunks.H(v));
        internal static __MIDL___MIDL_itf_WinDarab_0000_0025_0001 GetChannelDataType(long p) => G<__MIDL___MIDL_itf_WinDarab_0000_0025_0001>(p, "DataType");
        internal static void SetChannelDataType(long p, __MIDL___MIDL_itf_WinDarab_0000_0025_0001 v) => S(p, "DataType", v);
        internal static int GetChannelDataBits(long p) => G<int>(p, "DataBits");
        internal static void SetChannelDataBits(long p, int v) => S(p, "DataBits", v);
        internal static double GetChannelNullOffset(long p) => G<double>(p, "Offset");
        internal static int GetChannelNullOffsetIsPermanent(long p) => B(G<bool>(p, "NullOffsetIsPermanent"));
        internal static int GetChannelNumberLength(long p) => G<int>(p, "NumberLength");
        internal static int GetChannelNumberDecimals(long p) => G<int>(p, "NumberDecimals");
        internal static __MIDL___MIDL_itf_WinDarab_0000_0025_0002 GetChannelNumberFormat(long p) => G<__MIDL___MIDL_itf_WinDarab_0000_0025_0002>(p, "NumberFormat");
        internal static double GetChannelViewMin(long p) => G<double>(p, "ViewMin");
        internal static double GetChannelViewMax(long p) => G<double>(p, "ViewMax");
        internal static __MIDL___MIDL_itf_WinDarab_0000_0025_0003 GetChannelSignalKind(long p) => G<__MIDL___MIDL_itf_WinDarab_0000_0025_0003>(p, "SignalKind");
        internal static void SetChannelSignalKind(long p, __MIDL___MIDL_itf_WinDarab_0000_0025_0003 v) => S(p, "SignalKind", v);

        /// <summary>The channel's samples take the time line's time stamps; its values are sized to match.</summary>
        internal static void SetChannelTimeLine(long p, ITimeLine* v)
        {
            HostChannel c = C(p);
            // A null timeline gives null through `?.`, and the channel then keeps its current
            // `Times`.
            c.Times = ((HostTimeLine)Thunks.H(v))?.Times ?? c.Times;
            // `Values` is resized to `c.Samples` after `Times` changes; `Array.Resize` pads new
            // slots with 0 and drops extras.
            Array.Resize(ref c.Values, c.Samples);
            S(p, "TimeLine", Thunks.H(v));
        }

        /// <summary>
        /// A channel counts as available once it has at least one sample.
        /// </summary>
        internal static int GetChannelIsAvailable(long p) => B(C(p).Samples > 0);
        internal static int GetChannelIsInternal(long p) => B(G<bool>(p, "IsInternal"));
        internal static int GetChannelIsCalculated(long p) => B(G<bool>(p, "IsCalculated"));
        /// <summary>
        /// An empty `Times` array yields 0 here through `FirstOrDefault`.
        /// </summary>
        internal static double GetChannelTimeBegin(long p) => C(p).Times.FirstOrDefault();
        internal static double GetChannelTimeLast(long p) => C(p).Times.LastOrDefault();
        /// <summary>
        /// The end is one raster past the last stamp: stamps 0, 0.01 and 0.02 give 0.02 + 0.01 =
        /// 0.03.
        /// </summary>
        internal static double GetChannelTimeEnd(long p) => GetChannelTimeLast(p) + GetChannelRaster(p);
        internal static int GetChannelSamples(long p) => C(p).Samples;

        internal static void SetChannelNumberFormat(long p, __MIDL___MIDL_itf_WinDarab_0000_0025_0002 kind, int length, int decimals)
        {
            // Format and length are set through `H(p).Set` and decimals through `S`, then a single
            // `Format` notification covers all three.
            H(p).Set("NumberFormat", kind);
            H(p).Set("NumberLength", length);
            S(p, "NumberDecimals", decimals);
            H(p).Raise("Format");
        }

        internal static void SetChannelViewRange(long p, double min, double max)
        {
            // Only `ViewRange` is raised once both bounds are written.
            H(p).Set("ViewMin", min);
            S(p, "ViewMax", max);
            H(p).Raise("ViewRange");
        }

        internal static double ChannelPhysicalFromInternal(long p, double v) => C(p).ToPhysical(v);
        internal static double ChannelPhysicalToInternal(long p, double v) => C(p).ToInternal(v);

        /// <summary>Periodic when all sample steps are equal; the raster is the first step.</summary>
        internal static eTimeLineRasterKind GetChannelRasterKind(long p)
        {
            double[] t = C(p).Times;
            double raster = GetChannelRaster(p);
            // Pairs (i-1, i) are compared against the first step with a 1e-9 tolerance. Stamps 0,
            // 0.1, 0.2, 0.35 give a raster of 0.1 and a last step of 0.15, so the result is
            // Aperiodic. With fewer than two stamps `Math.Max` makes the range empty and `All`
            // returns true, so the result is Periodic.
            return Enumerable.Range(1, Math.Max(0, t.Length - 1)).All(i => Math.Abs(t[i] - t[i - 1] - raster) < 1e-9) ? eTimeLineRasterKind.Periodic : eTimeLineRasterKind.Aperiodic;
        }

        /// <summary>
        /// Only the first step is used, and it is 0 when the channel has fewer than two samples.
        /// </summary>
        internal static double GetChannelRaster(long p) => C(p).Samples > 1 ? C(p).Times[1] - C(p).Times[0] : 0;
        /// <summary>
        /// Returns the plain raster, since no condition is evaluated.
        /// </summary>
        internal static double GetChannelRasterUnderCondition(long p) => GetChannelRaster(p);

        internal static double GetLapTimeBegin(long p) => G<double>(p, "TimeBegin");
        internal static double GetLapTimeEnd(long p) => G<double>(p, "TimeEnd");
        /// <summary>
        /// The lap time is end minus begin: 12.5 to 95.0 gives 82.5.
        /// </summary>
        internal static double GetLapLapTime(long p) => GetLapTimeEnd(p) - GetLapTimeBegin(p);
        internal static int GetLapNumber(long p) => G<int>(p, "LapNumber");
        internal static void SetLapNumber(long p, int v) => S(p, "LapNumber", v);
        internal static int GetLapOutingNumber(long p) => G<int>(p, "OutingNumber");
        internal static void SetLapOutingNumber(long p, int v) => S(p, "OutingNumber", v);
        internal static int GetLapIndex(long p) => G<int>(p, "Index");
        internal static double GetLapFuelConsumption(long p) => G<double>(p, "FuelConsumption");
        internal static int GetLapFlags(long p) => G<int>(p, "Flags");

        internal static int DeleteLap(long p)
        {
            // A lap with no `DataFile` yields a null list, so it reports 0.
            HostList<HostObject> laps = G<HostDataFile>(p, "DataFile")?.Laps;
            if (laps == null || !laps.Items.Contains(H(p)))
                return 0;
            // The lap is removed only if its host object is in the data file's list, and success
            // is reported as 1.
            laps.Remove(H(p));
            return 1;
        }

        /// <summary>
        /// Returned as the raw host enum, which the wrapper enums mirror by numeric value.
        /// </summary>
        internal static __MIDL___MIDL_itf_WinDarab_0000_0020_0001 GetDataFilePropertyKind(long p) => G<__MIDL___MIDL_itf_WinDarab_0000_0020_0001>(p, "Kind");
        internal static __MIDL___MIDL_itf_WinDarab_0000_0020_0002 GetDataFilePropertyType(long p) => G<__MIDL___MIDL_itf_WinDarab_0000_0020_0002>(p, "Type");
        internal static int GetDataFilePropertyIsReadOnly(long p) => B(G<bool>(p, "IsReadOnly"));
    }
}
