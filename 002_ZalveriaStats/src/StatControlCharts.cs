/*
 * Computes centre lines and control limits for statistical process control charts, plus process
 * capability indexes. Measured-value charts take a matrix whose rows are subgroups and whose
 * columns are the observations within each subgroup. Attribute charts take vectors of counts, with
 * either one sample size or a sample size per subgroup. Most chart methods write the plotted
 * statistic into the caller's DrawVec. They return CL, UCL and LCL as scalars or, where limits
 * differ per subgroup, into caller-supplied vectors sized here. Most limit widths are a standard
 * normal quantile of Confidence times an estimated spread, and methods with try blocks re-raise
 * failures through Math387.ERaise with their name prefixed.
 */
using System ;
using System . Runtime . InteropServices ;
using JalraVik ;
using JalraVik . Units ;
namespace Zalveria . Stats . Units
 {

#region "StatControlCharts"
public sealed class StatControlCharts
  {
  #region "Control charts for Xbar, S and R and capability indexes"
  /// <summary>
  /// X-bar chart. DrawVec first receives the row standard deviations, which give the limit
  /// half-width, and is then overwritten with the row means that are plotted, so the two calls must
  /// stay in this order. The half-width is k * mean(s) / (sqrt(n) * c4n). The matrix needs at least
  /// two columns, because c4n uses n - 1.
  /// </summary>
  public static void QCXChart(TMtx Data, TVec DrawVec, out double CL, out double UCL, out double LCL, [OptionalAttribute, DefaultParameterValue(0.997)] double Confidence )
  {
    double n, k;
    double c4n, A25;
    
    // Two-sided quantile: Confidence 0.997 gives NormalCDFInv(0.9985), roughly 2.97.
    k = Probabilities . NormalCDFInv(0.5+0.5*Confidence, 0, 1);
    n = Data . Cols;
          // corrective factor to normalize the standard deviation
    c4n = System.Math.Sqrt(2.0/(n - 1.0)) * Math387.Gamma(n*0.5) / Math387. Gamma((n - 1.0)*0.5);
    Data . StdDevRows(DrawVec);
    A25 = k * DrawVec . Mean() / (System.Math.Sqrt(n) * c4n);
    Data . MeanRows(DrawVec);
    
    CL = DrawVec . Mean();
    UCL = CL + A25;
    LCL = CL - A25;
  }

  
  /// <summary>
  /// S chart. The plotted values are the row standard deviations, and CL is their mean. The
  /// half-width is k * sqrt(1 - c^2) * mean(s) / c. Here c is held in B35, while the variable named
  /// c4 only holds the column count.
  /// </summary>
  public static void QCSChart(TMtx Data, TVec DrawVec, out double CL, out double UCL, out double LCL, [OptionalAttribute, DefaultParameterValue(0.997)] double Confidence )
  {
    double B35, B45, c4, k;
    
    k = Probabilities . NormalCDFInv(0.5+0.5*Confidence, 0, 1);
    
    c4 = Data . Cols;
    B35 = System.Math.Sqrt(2.0/(c4 - 1.0)) *
          Math387.Gamma(Data . Cols * 0.5) / Math387. Gamma(0.5*(c4 - 1.0));
    
    Data . StdDevRows(DrawVec);
    B45 = k * System.Math.Sqrt(1.0 - B35 * B35) * DrawVec . Mean() / B35;
    
    CL = DrawVec . Mean();
    UCL = CL + B45;
    LCL = CL - B45;
    
    // A standard deviation cannot be negative, so the lower limit is floored at zero.
    if (LCL < 0.0F) LCL = 0.0;
  }

  
  /// <summary>
  /// R chart. Statistics.RangeRows fills DrawVec with each row's range, and CL is the mean range.
  /// The half-width is 0.5 * k * CL * sqrt(n ln2 / ((n - 1) ln n)), which needs n of at least 2.
  /// Example: n = 5 gives sqrt(3.466 / 6.438), about 0.734, so the half-width is about 0.367 * k *
  /// CL, near 1.09 * CL for k = 2.97.
  /// </summary>
  public static void QCRChart(TMtx Data, TVec DrawVec, out double CL, out double UCL, out double LCL, [OptionalAttribute, DefaultParameterValue(0.997)] double Confidence )
  {
    double n, 
        d3, 
        k;
    
    k = Probabilities . NormalCDFInv(0.5+0.5*Confidence, 0, 1);
    
    n = Data . Cols;
    Statistics.RangeRows(Data, DrawVec);
    CL = DrawVec . Mean();
    
    d3 = 0.5 * k * CL * System.Math.Sqrt(n * Math387.LN2 /
         ((n - 1.0) * System.Math.Log(n)));
    
    UCL = CL + d3;
    LCL = CL - d3;
  }

  
  /// <summary>
  /// Capability from one sample, using its mean and standard deviation as the normal parameters. p
  /// is the expected fraction outside the limits. An infinite LB leaves only the upper tail in p,
  /// and an infinite UB only the lower tail. In both of those one-sided cases CP and CPK stay NaN
  /// and both interval arrays stay at zero. Alpha is the two-sided level of the intervals.
  /// </summary>
  public static void QCCapIndexes(TVec Data, double LB, double UB, out double p, out double CP, out double CPK, out double[] CPConfInt, out double[] CPKConfInt, [OptionalAttribute, DefaultParameterValue(0.05)] double Alpha )
  {
    double sigma, mu;
    int n;
    
    n = Data . Length;
    mu = Data . Mean();
    sigma = Data . StdDev(mu);
    
    CP = Math387.NAN;
    CPK = Math387.NAN;
    CPConfInt = new double[2];
    CPKConfInt = new double[2];
    
    if (Math387 . IsInf(LB))
      p = 1.0 - Probabilities . NormalCDF(UB, mu, sigma);
    else if (Math387 . IsInf(UB))
      p = Probabilities . NormalCDF(LB, mu, sigma);
    else
    {
      p = 1.0 - Probabilities . NormalCDF(UB, mu, sigma) + Probabilities . NormalCDF(LB, mu, sigma);
      
      // Example: LB 4, UB 16, mu 11, sigma 2 gives CPK = min(7, 5) / 6, about 0.833, and CP = 12 /
      // 12 = 1.
      CPK = Math387 . Min(mu - LB, UB - mu);
      CPK = CPK / (3.0 * sigma);
      
      CP = ((UB - LB) / (6.0 * sigma));
      
      // The CP interval scales CP by the square root of chi-square quantiles at Alpha/2 and 1 -
      // Alpha/2 with n - 1 degrees of freedom, divided by n - 1.
      CPConfInt[ 0 ] = CP * System.Math.Sqrt(Probabilities . ChiSquareCDFInv(0.5 * Alpha, n-1) / (n-1));
      CPConfInt[ 1 ] = CP * System.Math.Sqrt(Probabilities . ChiSquareCDFInv(1.0 - 0.5 * Alpha, n-1) / (n-1));
      
      // CPKConfInt[0] briefly holds the half-width z * sqrt(...). The term 2n - 6 requires more
      // than three observations. The upper bound must be written before slot 0 is overwritten with
      // the lower bound.
      CPKConfInt[ 0 ] = Probabilities . NormalCDFInv(1.0 - Alpha*0.5, 0.0, 1.0) *
                        System.Math.Sqrt(((double)(n - 1) / (double)(9 * n * n - 1)) +
                        CPK*CPK / (double)(2 * n - 6) * (1.0 + 6.0 / (double)(n - 1)));
      CPKConfInt[ 1 ] = CPK + CPKConfInt[ 0 ];
      CPKConfInt[ 0 ] = CPK - CPKConfInt[ 0 ];
    }
    
    return;
    
  }

  
  #endregion
  #region "Control charts for attributes P, U and C"
  /// <summary>
  /// P chart with one sample size. Normalize with offset 0 and factor SampleSize turns defect
  /// counts into proportions, and CL is their mean. Unlike the X-bar, S and R charts, k comes from
  /// Confidence itself, so 0.997 gives about 2.75. Example: CL 0.1 and SampleSize 100 give a
  /// half-width of 2.75 * 0.03, about 0.082.
  /// </summary>
  public static void QCPChart(TVec Data, int SampleSize, TVec DrawVec, out double CL, out double UCL, out double LCL, [OptionalAttribute, DefaultParameterValue(0.997)] double Confidence )
  {
    double d3, k;
    
    k = Probabilities . NormalCDFInv(Confidence, 0, 1);
    DrawVec . Normalize(Data, 0, SampleSize);
    CL = DrawVec . Mean();
    
    d3 = k * System.Math.Sqrt(CL * (1.0 - CL) / SampleSize);
    LCL = CL - d3;
    UCL = CL + d3;
  }

  
  /// <summary>
  /// P chart with a sample size per subgroup. Both vectors must be real and of equal length. CL is
  /// pooled as total defects over total inspected, not as the mean of the per-sample proportions.
  /// UCL first holds the half-width sqrt(CL(1-CL)k^2/n_i). That half-width is subtracted into LCL
  /// before CL is added to UCL, so those two calls cannot be swapped.
  /// </summary>
  public static void QCPChart(TVec Data, TVec SampleSize, TVec DrawVec, out double CL, TVec UCL, TVec LCL, [OptionalAttribute, DefaultParameterValue(0.997)] double Confidence )
  {
    if (Data . Complex || SampleSize . Complex ) Math387 . ERaise("QCPChart: (Data.Complex) or (SampleSize.Complex)");
    if ((Data . Length != SampleSize . Length)) Math387 . ERaise("QCPChart: Data.Length <> SampleSize.Length");
    CL = 0;
    try
    {
      double k;
      
      k = Probabilities . NormalCDFInv(Confidence, 0, 1);
      DrawVec . Divide(Data, SampleSize);
      UCL . Size(DrawVec);
      LCL . Size(DrawVec);
      
      CL = Data . Sum() / SampleSize . Sum();
      
      LCL . SetVal(CL);
      
      UCL . SetVal(CL * (1.0 - CL)*k*k);
      UCL . Divide(SampleSize);
      UCL . Sqrt();
      
      LCL . Sub(UCL);
      UCL . Add(CL);
    }
    catch (Exception Ex)
    {
      Math387 . ERaise("QCPChart : " + Ex . Message);
    }
  }

  
  /// <summary>
  /// NP chart with one sample size. DrawVec holds the raw defect counts, and CL is the mean count.
  /// p = CL / SampleSize gives a half-width of k * sqrt(n p (1 - p)). Example: mean 5 and size 100
  /// give sqrt(4.75), about 2.18 times k.
  /// </summary>
  public static void QCNPChart(TVec Data, int SampleSize, TVec DrawVec, out double CL, out double UCL, out double LCL, [OptionalAttribute, DefaultParameterValue(0.997)] double Confidence )
  {
    double d3, k, p;
    
    k = Probabilities . NormalCDFInv(Confidence, 0, 1);
    DrawVec . Copy(Data);
    CL = DrawVec . Mean();
    p = CL / (double)( SampleSize);
    d3 = k * System.Math.Sqrt(p * (1.0 - p) * SampleSize);
    
    LCL = CL - d3;
    UCL = CL + d3;
  }

  
  /// <summary>
  /// NP chart with a sample size per subgroup. Every output is a caller-supplied vector. The centre
  /// line varies per sample as n_i times the pooled proportion, and the half-width is k *
  /// sqrt(p(1-p)) * sqrt(n_i). Confidence has no default in this overload.
  /// </summary>
  public static void QCNPChart(TVec Data, TVec SampleSize, TVec DrawVec, TVec CL, TVec UCL, TVec LCL, double Confidence )
  {
    if (Data . Complex || SampleSize . Complex ) Math387 . ERaise("QCPChart: (Data.Complex) or (SampleSize.Complex)");
    if ((Data . Length != SampleSize . Length)) Math387 . ERaise("QCPChart: Data.Length <> SampleSize.Length");
    try
    {
      double k, CLP;
      
      
      k = Probabilities . NormalCDFInv(Confidence, 0, 1);
      // DrawVec holds the defect counts, as in the overload with one sample size.
      DrawVec . Copy(Data);
      
      CLP = Data . Sum() / SampleSize . Sum();
      
      CL . Copy(SampleSize);
      CL . Mul(CLP);
      
      LCL . Copy(CL);
      
      UCL . Sqrt(SampleSize);
      UCL . Mul(k * System.Math.Sqrt(CLP * (1 - CLP)));
      
      LCL . Sub(UCL);
      UCL . Add(CL);
    }
    catch (Exception Ex)
    {
      Math387 . ERaise("QCPChart : " + Ex . Message);
    }
  }

  
  /// <summary>
  /// U chart with one sample size. The defect counts are divided by SampleSize to give defects per
  /// unit, and the half-width is k * sqrt(CL / SampleSize).
  /// </summary>
  public static void QCUChart(TVec Data, int SampleSize, TVec DrawVec, out double CL, out double UCL, out double LCL, [OptionalAttribute, DefaultParameterValue(0.997)] double Confidence )
  {
    double d3, k;
    
    k = Probabilities . NormalCDFInv(Confidence, 0, 1);
    DrawVec . Normalize(Data, 0, SampleSize);
    CL = DrawVec . Mean();
    
    d3 = k * System.Math.Sqrt(CL / SampleSize);
    LCL = CL - d3;
    UCL = CL + d3;
  }

  
  /// <summary>
  /// U chart with a sample size per subgroup. It uses the same build-the-half-width-then-add order
  /// as the P chart overload, with CL * k^2 / n_i under the square root in place of the binomial
  /// term.
  /// </summary>
  public static void QCUChart(TVec Data, TVec SampleSize, TVec DrawVec, out double CL, TVec UCL, TVec LCL, [OptionalAttribute, DefaultParameterValue(0.997)] double Confidence )
  {
    if (Data . Complex || SampleSize . Complex ) Math387 . ERaise("QCPChart: (Data.Complex) or (SampleSize.Complex)");
    if ((Data . Length != SampleSize . Length)) Math387 . ERaise("QCPChart: Data.Length <> SampleSize.Length");
    CL = 0;
    try
    {
      double k;
      
      k = Probabilities . NormalCDFInv(Confidence, 0, 1);
      DrawVec . Divide(Data, SampleSize);
      UCL . Size(DrawVec);
      LCL . Size(DrawVec);
      
      CL = Data . Sum() / SampleSize . Sum();
      LCL . SetVal(CL);
      UCL . SetVal(CL * k * k);
      
      UCL . Divide(SampleSize);
      UCL . Sqrt();
      
      LCL . Sub(UCL);
      UCL . Add(CL);
    }
    catch (Exception Ex)
    {
      Math387 . ERaise("QCPChart : " + Ex . Message);
    }
  }

  
  /// <summary>
  /// C chart. DrawVec holds the counts unchanged, and the half-width is k * sqrt(CL). Example: CL 9
  /// and k 2.75 give limits of about 0.75 and 17.25. The lower limit can come out negative for
  /// small CL.
  /// </summary>
  public static void QCCChart(TVec Data, TVec DrawVec, out double CL, out double UCL, out double LCL, double Confidence )
  {
    double k, d3;
    
    k = Probabilities . NormalCDFInv(Confidence, 0, 1);
    DrawVec . Copy(Data);
    CL = DrawVec . Mean();
    
    d3 = k * System.Math.Sqrt(CL);
    LCL = CL - d3;
    UCL = CL + d3;
  }

  
  #endregion
  #region "Control charts for EWMA and Levey-Jennings"
  /// <summary>
  /// EWMA chart with constant, asymptotic limits. Row means are smoothed with weight r, and the
  /// smoothing starts from the grand mean CL. The local k is the column count, and c4 holds the
  /// normal quantile.
  /// </summary>
  public static void EWMAChart(TMtx Data, TVec DrawVec, out double CL, out double UCL, out double LCL, [OptionalAttribute, DefaultParameterValue(0.3)] double r, [OptionalAttribute, DefaultParameterValue(0.997)] double Confidence )
  {
    if (Data . Complex) Math387 . ERaise("EWMAChart: (Data.Complex)");
    int i, k, j;
    
    
    j = Data . Rows;
    k = Data . Cols;
    TVec TmpVec;
    double c4, c4n, A25;
    double[] DV = default(double[]), 
        TV = default(double[]);
    CL = 0;
    UCL = 0;
    LCL = 0;
    try
    {
      MtxVec . CreateIt(out TmpVec);
      try
      {
        Data . MeanRows(TmpVec);
        
        CL = TmpVec . Mean();
        
        DrawVec . Size(j, false);
        // Enlist exposes the vectors' storage as arrays. DismissIt in the finally releases DV back
        // into DrawVec even if smoothing fails.
        MtxVec . Enlist(DrawVec, ref DV);
        MtxVec . Enlist(TmpVec, ref TV);
        try
        {
          // Example: r = 0.3, CL 10 and a first row mean of 12 give 0.3 * 12 + 0.7 * 10 = 10.6.
          DV[ 0 ] = r * TV[ 0 ] + (1.0 - r) * CL;
          
          for (i = 1; i <= DrawVec . Length - 1; ++i)
          {
            DV[ i ] = r * TV[ i ] + (1 - r) * DV[ i - 1 ];
          }
        }
        finally {
          MtxVec . DismissIt(ref TV);
          MtxVec . DismissIt(DrawVec, ref DV);
        }
        
        // With one column there is no within-row spread, so the limits are set to plus and minus
        // infinity. Otherwise TmpVec is reused for the row standard deviations, and the half-width
        // is quantile * mean(s) / c4n * sqrt(r / ((2 - r) * cols)).
        if (k > 1)
        {
          Data . StdDevRows(TmpVec);
          c4 = Probabilities . NormalCDFInv(Confidence, 0, 1);
          c4n = System.Math.Sqrt(2.0/(k - 1)) * Math387.Gamma(0.5*k) / Math387. Gamma((k - 1)*0.5);
          A25 = c4 * TmpVec . Mean() / c4n *
                System.Math.Sqrt(r / ((2 - r)*k));
          UCL = CL + A25;
          LCL = CL - A25;
        }
        else
        {
          UCL = Math387 . INF;
          LCL = -Math387 . INF;
        }
      }
      finally {
        MtxVec . FreeIt(ref TmpVec);
      }
    }
    catch (Exception Ex)
    {
      Math387 . ERaise("EWMAChart : " + Ex . Message);
    }
  }

  
  /// <summary>
  /// EWMA chart whose limits widen per point toward the asymptotic width. UCL and LCL are resized
  /// to the row count. The DV and TV arrays are reused for them after the smoothing pass has
  /// dismissed them.
  /// </summary>
  public static void EWMAChart(TMtx Data, TVec DrawVec, out double CL, TVec UCL, TVec LCL, [OptionalAttribute, DefaultParameterValue(0.3)] double r, [OptionalAttribute, DefaultParameterValue(0.997)] double Confidence )
  {
    if (Data . Complex) Math387 . ERaise("EWMAChart: (Data.Complex)");
    int i;
    int Rows, Cols;
    double d3;
    TVec TmpVec;
    double c4, c4n;
    double[] DV = default(double[]), 
        TV = default(double[]);
    
    
    Rows = Data . Rows;
    Cols = Data . Cols;
    CL = 0;
    try
    {
      MtxVec . CreateIt(out TmpVec);
      try
      {
        Data . MeanRows(TmpVec);
        
        CL = TmpVec . Mean();
        
        DrawVec . Size(Rows, false);
        UCL . Size(Rows, false);
        LCL . Size(Rows, false);
        MtxVec . Enlist(DrawVec, ref DV);
        MtxVec . Enlist(TmpVec, ref TV);
        try
        {
          DV[ 0 ] = r * TV[ 0 ] + (1.0 - r) * CL;
          
          for (i = 1; i <= DrawVec . Length - 1; ++i)
          {
            DV[ i ] = r * TV[ i ] + (1 - r) * DV[ i - 1 ];
          }
        }
        finally {
          MtxVec . DismissIt(ref TV);
          MtxVec . DismissIt(DrawVec, ref DV);
        }
        
        if (Cols > 1)
        {
          c4 = Probabilities . NormalCDFInv(Confidence, 0, 1);
          c4n = System.Math.Sqrt(2.0/(Cols - 1)) * Math387.Gamma(0.5*Cols) / Math387. Gamma((Cols - 1) * 0.5);
          
          Data . StdDevRows(TmpVec);
          d3 = c4 * TmpVec . Mean() *
               System.Math.Sqrt(1.0 / Cols) / c4n;
          MtxVec . Enlist(UCL, LCL, ref DV, ref TV);
          try
          {
            // The factor sqrt(r / (2 - r) * (1 - (1 - r)^(2i))) starts at r for i = 1. Example: r
            // = 0.3 gives sqrt(0.1765 * 0.51) = 0.3. It approaches sqrt(r / (2 - r)) as i grows.
            for (i = 1; i <= Rows; ++i)
            {
              DV[ i - 1 ] = CL + d3 *
                               System.Math.Sqrt(r / (2.0 - r) *
                               (1.0 - Math387 . Power(1.0 - r, (double)(2.0*i))));
              TV[ i - 1 ] = CL - d3 *
                               System.Math.Sqrt(r / (2.0 - r) *
                               (1.0 - Math387 . Power(1.0 - r, (double)(2.0*i))));
            }
          }
          finally {
            MtxVec . DismissIt(UCL, LCL, ref DV, ref TV);
          }
        }
        else
        {
          UCL . SetVal(Math387 . INF);
          LCL . SetVal(-Math387 . INF);
        }
      }
      finally {
        MtxVec . FreeIt(ref TmpVec);
      }
    }
    catch (Exception Ex)
    {
      Math387 . ERaise("EWMAChart : " + Ex . Message);
    }
  }

  
  /// <summary>
  /// OutControl receives, for each point, a sum of flags. 1 means beyond 3 sigma and 2 means beyond
  /// 2 sigma, so a point beyond 3 sigma scores 3. 4 means this point and the previous one are both
  /// beyond 2 sigma on the same side. 8 means both are beyond 2 sigma on either side. 16 means the
  /// last four points are all beyond 1 sigma on one side, and 32 means the last ten are all on one
  /// side of the mean. Flags that look back are only tested once enough earlier points exist.
  /// </summary>
  public static void QCWestgardRules(TVec Data, TVec OutControl, double mean, double sigma)
  {
    if (Data . Complex) Math387 . ERaise("QCLeveyJenningsChart: (Data.Complex)");
    int i, j ;
    
    bool b;
    byte v;
    try
    {
      OutControl . Size(Data);
      OutControl . SetZero();
      
      for (j = 0; j <= Data . Length - 1; ++j)
      {
        v = 0;
        
        
        if (System.Math.Abs(Data . Values [j] - mean) > 3 * sigma) v++;
        
        if (System.Math.Abs(Data . Values [j] - mean) > 2 * sigma) v += 2;
        
        
        if (j > 0)
        {
          b = true;
          for (i = 0; i < 2; ++i) b = b && (Data . Values [j - i] - mean > 2 * sigma);
          
          if (b) v += 4;
          
          if (!b)
          {
            b = true;
            for (i = 0; i < 2; ++i) b = b && (mean - Data . Values [j - i] > 2 * sigma);
            
            if (b) v += 4;
          }
          
          // Example: mean 100, sigma 2, and points 105 then 106 give 2 + 4 + 8 = 14 for the second
          // point.
          if ((System.Math.Abs(Data . Values [j] - mean) > 2 * sigma) && (System.Math.Abs(Data . Values [j - 1] - mean) > 2 * sigma)) v += 8;
        }
        
        if (j > 2)
        {
          b = true;
          for (i = 0; i < 4; ++i) b = b && (Data . Values [j - i] - mean > sigma);
          
          if (b) v += 16;
          
          if (!b)
          {
            b = true;
            for (i = 0; i < 4; ++i) b = b && (mean - Data . Values [j - i] > sigma);
            
            if (b) v += 16;
          }
        }
        
        if (j > 8)
        {
          b = true;
          for (i = 0; i < 10; ++i) b = b && (Data . Values [j - i] > mean);
          
          if (b) v += 32;
          
          if (!b)
          {
            b = true;
            for (i = 0; i < 10; ++i) b = b && (Data . Values [j - i] < mean);
            
            if (b) v += 32;
          }
        }
        
        OutControl . Values [j] = v;
      }
    }
    catch (Exception Ex)
    {
      Math387 . ERaise("QCLeveyJenningsChart : " + Ex . Message);
    }
  }

  
  #endregion
  #region "Control charts for moving ranges"
  /// <summary>
  /// Individuals chart from moving ranges. The absolute first differences give n - 1 ranges, and
  /// their mean divided by 1.128 scales the limits around the data mean. Example: 10, 12, 11, 15
  /// give ranges 2, 1, 4 with mean 2.333. That yields a spread of 2.069 and, with k 2.97, limits of
  /// about 5.86 and 18.14.
  /// </summary>
  public static void QCMRChart(TVec Data, out double CL, out double UCL, out double LCL, [OptionalAttribute, DefaultParameterValue(0.997)] double Confidence )
  {
    if (Data . Complex) Math387 . ERaise("QCMRChart: (Data.Complex)");
    TVec MR;
    double mr, k, d3;
    CL = 0;
    UCL = 0;
    LCL = 0;
    try
    {
      MtxVec . CreateIt(out MR);
      try
      {
        k = Probabilities . NormalCDFInv(0.5 + 0.5 * Confidence, 0, 1);
        d3 = 1.128;
        MR . Difference(Data, 1);
        MR . Abs();
        
        mr = MR . Mean();
        
        CL = Data . Mean();
        UCL = CL + k * mr / d3;
        LCL = CL - k * mr / d3;
      }
      finally {
        MtxVec . FreeIt(ref MR);
      }
    }
    catch (Exception Ex)
    {
      Math387 . ERaise("QCMRChart : " + Ex . Message);
    }
  }

  
  #endregion
  #region "Control charts for cumulative sums"
  /// <summary>
  /// Cumulative sum chart of row means. DrawVec is the running sum of deviations from mean, divided
  /// by sigma. SHigh and SLow are filled only when both are supplied. They use the unscaled
  /// deviations with slack k, are reset to zero whenever the running value would go negative, and
  /// are sized to the row count.
  /// </summary>
  public static void QCCumSumChart(TMtx Data, TVec DrawVec, double k, double h, double mean, [OptionalAttribute, DefaultParameterValue(1.0)] double sigma, [OptionalAttribute, DefaultParameterValue(null)] TVec SHigh, [OptionalAttribute, DefaultParameterValue(null)] TVec SLow, [OptionalAttribute, DefaultParameterValue(0.997)] double Confidence )
  {
    if (Data . Complex) Math387 . ERaise("QCCumSumChart: (Data.Complex)");
    int i ;
    
    TVec mr;
    try
    {
      MtxVec . CreateIt(out mr);
      try
      {
        Data . MeanRows(mr);
        mr . Add(-mean);
        DrawVec . CumSum(mr);
        DrawVec . Mul(1.0 / sigma);
        
        if (((SHigh != null)) && ((SLow != null)))
        {
          SHigh . Size(mr);
          SLow . Size(mr);
          
          SHigh . Values [0] = Math387 . Max(0, mr . Values [0] - k);
          SLow . Values [0] = Math387 . Max(0, -k - mr . Values [0]);
          
          for (i = 1; i <= SHigh . Length - 1; ++i)
          {
            // Example: deviations 1.5, 0.2, 2.0 with k = 0.5 give SHigh values of 1.0, 0.7 and
            // 2.2.
            SHigh . Values [i] = Math387 . Max(0, SHigh . Values [i - 1] + mr . Values [i] - k) ;
            SLow . Values [i] = Math387 . Max(0, SLow . Values [i - 1] - k - mr . Values [i]) ;
          }
        }
      }
      finally {
        MtxVec . FreeIt(ref mr);
      }
    }
    catch (Exception Ex)
    {
      Math387 . ERaise("QCCumSumChart : " + Ex . Message);
    }
  }

  
  #endregion
 }
#endregion
}
