/*
 * Builds the plotted points and reference-line endpoints for probability plots of a real sample:
 * normal, quantile-quantile, Weibull and exponential. Each plot method copies the data into
 * XDrawVec, sorting it ascending unless the caller says it already is. It fills YDrawVec with the
 * y coordinates: theoretical quantiles at plotting positions (i+0.5)/n, or a second sorted sample.
 * MinX/MaxX are the data extremes, and MinY/MaxY are the y-values there of a straight line through
 * the lower and upper quartile points. The one-sample QQ overload builds normal quantiles and
 * hands them to the two-sample overload, and the normal plot can also fill per-point standard
 * errors through BaseStdErr.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Zalveria;
using JalraVik;
using JalraVik.Units;
using Zalveria.Stats.Units;

namespace Zalveria.Stats.Units
{
    public sealed class StatProbPlots
    {
        /// <summary>
        /// Fills stderrs with sqrt(p(1-p)/n) for each plotting position p, where n is the count of
        /// positions. StatNormalPlot later rescales these values into data units.
        /// </summary>
        internal static void BaseStdErr(TVec p, TVec stderrs)
        {
            int n = p.Length;
            // Sign with a source writes the negated p into stderrs, so the next two steps give 1-p
            // and then p(1-p).
            stderrs.Sign(p);
            stderrs.Add(1.0);
            stderrs.Mul(p);
            stderrs.Mul(1.0 / (double)n);
            stderrs.Sqrt();
        }

        /// <summary>
        /// Points have the sorted data on X and standard normal quantiles on Y. StdErrs, when
        /// given, receives one standard error per point in data units.
        /// </summary>
        public static void StatNormalPlot(TVec Data, TVec XDrawVec, TVec YDrawVec, out double MinX, out double MaxX, out double MinY, out double MaxY, [DefaultParameterValue(null)] TVec StdErrs, [DefaultParameterValue(true)] bool DataSorted)
        {
            // The out values are set first because the catch block ends without assigning them,
            // and C# requires them to be assigned on every path.
            MinX = 0.0;
            MaxX = 0.0;
            MinY = 0.0;
            MaxY = 0.0;
            if (Data.Complex)
                Math387.ERaise("StatNormalPlot: (Data.Complex)");
            if (Data.Length < 1)
                Math387.ERaise("StatNormalPlot: Data.Length < 1");
            // The checks above raise outside this try, so their messages are not prefixed a second
            // time by the catch below.
            try
            {
                TVec probs;
                MtxVec.CreateIt(out probs);
                try
                {
                    int length = Data.Length;
                    double step = 1.0 / (double)length;
                    XDrawVec.Copy(Data);
                    YDrawVec.Size(XDrawVec);
                    // Quartiles, MinX/MaxX and the pairing with ascending Y quantiles all need
                    // XDrawVec in ascending order, so a caller passing unsorted data with
                    // DataSorted true gets a wrong plot.
                    if (!DataSorted)
                        XDrawVec.SortAscend();
                    MinX = XDrawVec.Values[0];
                    MaxX = XDrawVec.Values[length - 1];
                    double xLowQuartile = Statistics.Percentile(XDrawVec, 0.25, TPercentileMethod.pctMethodNPlus);
                    double xHighQuartile = Statistics.Percentile(XDrawVec, 0.75, TPercentileMethod.pctMethodNPlus);
                    probs.Size(XDrawVec);
                    // The positions are (i+0.5)/n; for n = 4 they are 0.125, 0.375, 0.625, 0.875,
                    // which avoids p = 0 or 1, where the normal quantile is infinite.
                    probs.Ramp(0.5 * step, step);
                    // BaseStdErr must run while probs still holds the positions, because probs is
                    // overwritten below.
                    if (StdErrs != null)
                        BaseStdErr(probs, StdErrs);
                    Probabilities.NormalCDFInv(probs, 0.0, 1.0, YDrawVec);
                    double yLowQuartile = Statistics.Percentile(YDrawVec, 0.25, TPercentileMethod.pctMethodNPlus);
                    double yHighQuartile = Statistics.Percentile(YDrawVec, 0.75, TPercentileMethod.pctMethodNPlus);
                    // The slope is the ratio of the interquartile ranges, so the line passes
                    // through both quartile points (xLow, yLow) and (xHigh, yHigh), with its
                    // midpoint at (xMid, yMid).
                    double slope = (yHighQuartile - yLowQuartile) / (xHighQuartile - xLowQuartile);
                    double xMid = (xLowQuartile + xHighQuartile) * 0.5;
                    double yMid = (yLowQuartile + yHighQuartile) * 0.5;
                    // MinY and MaxY are the line's heights at the smallest and largest data
                    // values, so a chart can draw it from (MinX, MinY) to (MaxX, MaxY).
                    MinY = yMid + slope * (MinX - xMid);
                    MaxY = yMid + slope * (MaxX - xMid);
                    if (StdErrs != null)
                    {
                        // probs is reused as scratch for 1/phi(z) = sqrt(2 pi) exp(z^2/2) of each
                        // plotted quantile z, so StdErrs becomes sqrt(p(1-p)/n)/(slope*phi(z)),
                        // in data units.
                        probs.Sqr(YDrawVec);
                        probs.Mul(0.5);
                        probs.Exp();
                        probs.Mul(Math387.SQRT2PI);
                        StdErrs.Mul(1.0 / slope);
                        StdErrs.Mul(probs);
                    }
                }
                finally
                {
                    // The scratch vector is released even when an exception leaves the inner
                    // block.
                    MtxVec.FreeIt(ref probs);
                }
            }
            catch (Exception e)
            {
                // Any failure inside the work is re-raised with the method name in front of the
                // original message.
                Math387.ERaise("StatNormalPlot : " + e.Message);
            }
        }

        public static void StatQQPlot(TVec XData, TVec YData, TVec XDrawVec, TVec YDrawVec, out double MinX, out double MaxX, out double MinY, out double MaxY, [DefaultParameterValue(true)] bool XDataSorted, [DefaultParameterValue(true)] bool YDataSorted)
        {
            MinX = 0.0;
            MaxX = 0.0;
            MinY = 0.0;
            MaxY = 0.0;
            if (XData.Complex || YData.Complex)
                Math387.ERaise("StatQQPlot: (XData.Complex) or YData.Complex");
            // The samples are paired point by point after sorting, so they must be the same
            // length.
            if (XData.Length != YData.Length)
                Math387.ERaise("StatQQPlot: (XData.Length <> YData.Length");
            if (XData.Length < 1)
                Math387.ERaise("StatQQPlot: XData.Length < 1");
            int length = XData.Length;
            XDrawVec.Copy(XData);
            YDrawVec.Copy(YData);
            // Each vector is sorted on its own, so the i-th smallest X is paired with the i-th
            // smallest Y, as a quantile-quantile plot needs.
            if (!XDataSorted)
                XDrawVec.SortAscend();
            if (!YDataSorted)
                YDrawVec.SortAscend();
            try
            {
                MinX = XDrawVec.Values[0];
                MaxX = XDrawVec.Values[length - 1];
                double xLowQuartile = Statistics.Percentile(XDrawVec, 0.25, TPercentileMethod.pctMethodNPlus);
                double xHighQuartile = Statistics.Percentile(XDrawVec, 0.75, TPercentileMethod.pctMethodNPlus);
                double yLowQuartile = Statistics.Percentile(YDrawVec, 0.25, TPercentileMethod.pctMethodNPlus);
                double yHighQuartile = Statistics.Percentile(YDrawVec, 0.75, TPercentileMethod.pctMethodNPlus);
                // The line is fitted as in StatNormalPlot, through both samples' quartile points.
                double slope = (yHighQuartile - yLowQuartile) / (xHighQuartile - xLowQuartile);
                double xMid = (xLowQuartile + xHighQuartile) * 0.5;
                double yMid = (yLowQuartile + yHighQuartile) * 0.5;
                MinY = yMid + slope * (MinX - xMid);
                MaxY = yMid + slope * (MaxX - xMid);
            }
            catch (Exception e)
            {
                Math387.ERaise("StatQQPlot : " + e.Message);
            }
        }

        /// <summary>
        /// Plots Data against standard normal quantiles by building the quantiles and passing them
        /// as the second sample.
        /// </summary>
        public static void StatQQPlot(TVec Data, TVec XDrawVec, TVec YDrawVec, out double MinX, out double MaxX, out double MinY, out double MaxY, [DefaultParameterValue(true)] bool DataSorted)
        {
            TVec quantiles;
            TVec probs;
            MtxVec.CreateIt(out quantiles, out probs);
            try
            {
                probs.Size(Data);
                double step = 1.0 / (double)Data.Length;
                // The ramp runs downward from 1 - 0.5/n; for n = 4 the positions are 0.875, 0.625,
                // 0.375, 0.125, so the quantiles come out descending.
                probs.Ramp(1.0 - 0.5 * step, -step);
                Probabilities.NormalCDFInv(probs, 0.0, 1.0, quantiles);
                // YDataSorted is false because the quantiles are in descending order, and the call
                // sorts them ascending before they are paired with the data.
                StatQQPlot(Data, quantiles, XDrawVec, YDrawVec, out MinX, out MaxX, out MinY, out MaxY, DataSorted, false);
            }
            finally
            {
                MtxVec.FreeIt(ref quantiles, ref probs);
            }
        }

        /// <summary>
        /// Y is ln(-ln(1-p)), so Weibull data fall near a line in ln x. MinX, MaxX and both
        /// quartiles go through Ln, so the data must be positive.
        /// </summary>
        public static void StatWeibullPlot(TVec Data, TVec XDrawVec, TVec YDrawVec, out double MinX, out double MaxX, out double MinY, out double MaxY, [DefaultParameterValue(true)] bool DataSorted)
        {
            MinX = 0.0;
            MaxX = 0.0;
            MinY = 0.0;
            MaxY = 0.0;
            if (Data.Complex)
                Math387.ERaise("StatWeibullPlot: (Data.Complex)");
            if (Data.Length < 1)
                Math387.ERaise("StatWeibullPlot: Data.Length < 1");
            int length = Data.Length;
            double step = 1.0 / (double)length;
            XDrawVec.Copy(Data);
            YDrawVec.Size(XDrawVec);
            if (!DataSorted)
                XDrawVec.SortAscend();
            try
            {
                MinX = XDrawVec.Values[0];
                MaxX = XDrawVec.Values[length - 1];
                double xLowQuartile = Statistics.Percentile(XDrawVec, 0.25, TPercentileMethod.pctMethodNPlus);
                double xHighQuartile = Statistics.Percentile(XDrawVec, 0.75, TPercentileMethod.pctMethodNPlus);
                // For n = 4 the ramp is 0.875 ... 0.125. Inv gives 1.1429 ... 8, the first Ln
                // gives 0.1335 ... 2.0794, and the second Ln gives -2.0134 ... 0.7321, which
                // ascend to match the sorted X.
                YDrawVec.Ramp(1.0 - 0.5 * step, -step);
                YDrawVec.Inv();
                YDrawVec.Ln();
                YDrawVec.Ln();
                double yLowQuartile = Statistics.Percentile(YDrawVec, 0.25, TPercentileMethod.pctMethodNPlus);
                double yHighQuartile = Statistics.Percentile(YDrawVec, 0.75, TPercentileMethod.pctMethodNPlus);
                // The slope is taken against ln x, and the line is anchored at the lower quartile
                // point (ln xLow, yLow). XDrawVec itself stays in data units.
                double slope = (yHighQuartile - yLowQuartile) / (Borland.Delphi.Units.System.Ln(xHighQuartile) - Borland.Delphi.Units.System.Ln(xLowQuartile));
                MinY = slope * (Borland.Delphi.Units.System.Ln(MinX) - Borland.Delphi.Units.System.Ln(xLowQuartile)) + yLowQuartile;
                MaxY = slope * (Borland.Delphi.Units.System.Ln(MaxX) - Borland.Delphi.Units.System.Ln(xLowQuartile)) + yLowQuartile;
            }
            catch (Exception e)
            {
                Math387.ERaise("StatWeibullPlot : " + e.Message);
            }
        }

        /// <summary>
        /// Y is the exponential quantile -ln(1-p), built from the same descending ramp.
        /// </summary>
        public static void StatExpPlot(TVec Data, TVec XDrawVec, TVec YDrawVec, out double MinX, out double MaxX, out double MinY, out double MaxY, [DefaultParameterValue(true)] bool DataSorted)
        {
            MinX = 0.0;
            MaxX = 0.0;
            MinY = 0.0;
            MaxY = 0.0;
            if (Data.Complex)
                Math387.ERaise("StatExpPlot: (Data.Complex)");
            if (Data.Length < 1)
                Math387.ERaise("StatExpPlot: Data.Length < 1");
            int length = Data.Length;
            double step = 1.0 / (double)length;
            XDrawVec.Copy(Data);
            YDrawVec.Size(XDrawVec);
            if (!DataSorted)
                XDrawVec.SortAscend();
            try
            {
                MinX = XDrawVec.Values[0];
                MaxX = XDrawVec.Values[length - 1];
                double xLowQuartile = Statistics.Percentile(XDrawVec, 0.25, TPercentileMethod.pctMethodNPlus);
                double xHighQuartile = Statistics.Percentile(XDrawVec, 0.75, TPercentileMethod.pctMethodNPlus);
                YDrawVec.Ramp(1.0 - 0.5 * step, -step);
                // Ln of 1-p is negative and Sign flips it; for n = 4 the result runs 0.1335,
                // 0.4700, 0.9808, 2.0794, ascending with the sorted data.
                YDrawVec.Ln();
                YDrawVec.Sign();
                double yLowQuartile = Statistics.Percentile(YDrawVec, 0.25, TPercentileMethod.pctMethodNPlus);
                double yHighQuartile = Statistics.Percentile(YDrawVec, 0.75, TPercentileMethod.pctMethodNPlus);
                double xMid = (xLowQuartile + xHighQuartile) * 0.5;
                double yMid = (yLowQuartile + yHighQuartile) * 0.5;
                double slope = (yHighQuartile - yLowQuartile) / (xHighQuartile - xLowQuartile);
                // The line is linear in x, fitted through both quartile points, as in the normal
                // plot.
                MinY = yMid + slope * (MinX - xMid);
                MaxY = yMid + slope * (MaxX - xMid);
            }
            catch (Exception e)
            {
                Math387.ERaise("StatExpPlot : " + e.Message);
            }
        }

        public static void br()
        {
        }
    }
}
