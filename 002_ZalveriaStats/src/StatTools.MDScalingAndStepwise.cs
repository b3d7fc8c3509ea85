/*
 * Wraps two statistics routines as components. TMtxMDScaling turns Data into a dissimilarity
 * matrix according to DataFormat, runs metric multidimensional scaling into Y and EigenValues,
 * builds DHat as distances computed from Y, and reports Stress comparing D with DHat. Its property
 * setters flag Dirty and rerun Recalc when AutoUpdate is on and the component is not loading.
 * TMtxStepwiseReg picks a subset of the columns of the inherited regressor matrix by refitting
 * through the base regression with a temporary matrix swapped into FA. It then restores the full
 * matrix and widens B so that left-out columns read 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Zalveria.Stats {
using JalraVik;

public partial class TMtxMDScaling : TMtxComponent {
    /// <summary>
    /// Each setter sets this to whether its own value changed, and Recalc does not clear it.
    /// </summary>
    internal bool FDirty;
    internal TMDScalingMethod FScalingMethod;
    internal bool FAutoUpdate;
    internal TMDDataFormat FDataFormat;
    internal TMtx FData;
    internal TMtx FY;
    internal TMtx FDHat;
    internal TVec FEigenValues;
    /// <summary>
    /// Working dissimilarity matrix that Recalc builds from Data, exposed read-only as D.
    /// </summary>
    internal TMtx internalD;
    /// <summary>
    /// NaN when D and DHat differ in size.
    /// </summary>
    internal double FStress;
    internal int FDimensions;
    internal TPWDistMethod FDistanceMethod;
    /// <summary>
    /// Resizes D to match S and fills every cell. S is expected to be square, since S[j,j] is read
    /// for every column j.
    /// </summary>
    internal void Similarity2Dissimilarity(TMtx S, TMtx D) {
      D.Size(S);
      int   i = 0;
      int   j;

      for(i = 0; i <= S.Rows-1; i++)
        for(j = 0; j <= S.Cols-1; j++) {
          // Converts a similarity matrix to dissimilarities as sqrt(S[i,i]+S[j,j]-2*S[i,j]); the
          // diagonal must be populated. Example: S[i,i]=4, S[j,j]=4, S[i,j]=2 gives D=2. A
          // negative sum yields NaN.
          D[i,j] = System.Math.Sqrt(S[i,i]+S[j,j]-2*S[i,j]);
          D[j,i] = D[i,j];
        }
    }
    internal void SetDirty(bool Value) {
      FDirty = Value;
    }
    internal void SetScalingMethod(TMDScalingMethod Value) {
      // Dirty reflects only the latest setter call, so setting an unchanged value clears it even
      // if an earlier change has not been recalculated.
      FDirty = Value != FScalingMethod;
      if(FDirty) {
        FScalingMethod = Value;
        if(FAutoUpdate && !IsLoading())
          Recalc();
      }
    }
    internal void SetAutoUpdate(bool Value) {
      FAutoUpdate = Value;
      // Setting AutoUpdate to true, even when it is already true, recalculates at once.
      if(FAutoUpdate && !IsLoading())
        Recalc();
    }
    internal void SetDataFormat(TMDDataFormat Value) {
      FDirty = Value != FDataFormat;
      if(FDirty) {
        FDataFormat = Value;
        if(FAutoUpdate && !IsLoading())
          Recalc();
      }
    }
    internal void SetData(TMtx Value) {
      // Unlike the other setters, a new Data never triggers Recalc. The values are loaded into the
      // existing FData instance through Assign, so the reference FData holds does not change.
      FDirty = !Object.Equals(FData, Value);
      if(FDirty && Value != null)
        FData.Assign(Value);
    }
    internal void SetDimensions(int Value) {
      FDirty = FDimensions != Value;
      if(FDirty) {
        FDimensions = Value;
        if(FAutoUpdate && !IsLoading())
          Recalc();
      }
    }
    internal void SetDistanceMethod(TPWDistMethod Value) {
      FDirty = FDistanceMethod != Value;
      if(FDirty) {
        FDistanceMethod = Value;
        if(FAutoUpdate && !IsLoading())
          Recalc();
      }
    }
    internal void SetDHat(TMtx Value) {
      FDirty = !Object.Equals(FDHat, Value);
      // A DHat is taken only when DistanceMethod is pwdistCustom; otherwise the value is ignored,
      // though Dirty may still be set.
      if(FDirty && Value != null && FDistanceMethod == TPWDistMethod.pwdistCustom)
        FDHat.Assign(Value);
    }
  public void Recalc() {
    // A DataFormat outside these three cases leaves D as it was.
    switch(FDataFormat) {
      case TMDDataFormat.mdFormatDissimilarities:
        internalD.Copy(FData);
        break;
      case TMDDataFormat.mdFormatSimilarities:
        Similarity2Dissimilarity(FData, internalD);
        break;
      case TMDDataFormat.mdFormatRaw:
        // FData.Cols is passed as the coordinate count, as FDimensions is for Y below.
        Zalveria.Stats.Units.Statistics.PairwiseDistance(FData, internalD, FData.Cols, FDistanceMethod);
        break;
    }
    // Only the metric method is computed here. For any other ScalingMethod, Recalc refreshes D
    // alone and leaves Y, EigenValues, DHat and Stress unchanged.
    if(FScalingMethod == TMDScalingMethod.mdScalingMetric) {
      Zalveria.Stats.Units.Statistics.MDScaleMetric(internalD, FY, FEigenValues, FDimensions);
      // With pwdistCustom, DHat is not recomputed and keeps whatever was supplied through the DHat
      // setter.
      if(FDistanceMethod != TPWDistMethod.pwdistCustom)
        Zalveria.Stats.Units.Statistics.PairwiseDistance(FY, FDHat, FDimensions, FDistanceMethod);
      // A supplied DHat of a different size than D gives NaN stress instead of a comparison.
      if(internalD.Rows == FDHat.Rows && internalD.Cols == FDHat.Cols)
        FStress = Zalveria.Stats.Units.Statistics.MDScaleStress(internalD, FDHat);
      else
        FStress = JalraVik.Units.Math387.NAN;
    }
  }
    /// <summary>
    /// Defaults are one dimension, metric scaling, dissimilarity input and Euclidean distance; the
    /// owned matrices are created empty here.
    /// </summary>
    public TMtxMDScaling(Component AOwner) : base(AOwner) {
      FDirty = false;
      FAutoUpdate = false;
      FDimensions = 1;
      FScalingMethod = TMDScalingMethod.mdScalingMetric;
      FDataFormat = TMDDataFormat.mdFormatDissimilarities;
      FDistanceMethod = TPWDistMethod.pwdistEuclidian;
      FData = new TMtx();
      FDHat = new TMtx();
      FY = new TMtx();
      FEigenValues = new TVec();
      internalD = new TMtx();
    }
    public TMtxMDScaling(System.ComponentModel.IContainer aContainer) : this() {
      aContainer.Add(this);
    }
    public TMtxMDScaling() : this((Component)null) {
      Site = null;
    }
    /// <summary>
    /// The Disposed_ guard makes a second call a no-op, and the owned matrices are released before
    /// the base.
    /// </summary>
    public override void Destroy() {
      if(!base.Disposed_) {
        FData.Destroy();
        FDHat.Destroy();
        FY.Destroy();
        FEigenValues.Destroy();
        internalD.Destroy();
        base.Destroy();
        base.Disposed_ = true;
      }
    }
    [DefaultValue((short)0), Browsable(true), Description("If true, any changes to component properties will trigger the Recalc method.")]
    public bool AutoUpdate { get { return FAutoUpdate; } set { this.SetAutoUpdate(value); } }
    [Browsable(false)]
    public bool Dirty { get { return FDirty; } set { this.SetDirty(value); } }
    [Category("Settings"), Browsable(true), DefaultValue(Zalveria.Stats.TMDScalingMethod.mdScalingMetric), Description("Defines multidimensional scaling algorithm.")]
    public TMDScalingMethod ScalingMethod { get { return FScalingMethod; } set { this.SetScalingMethod(value); } }
    /// <summary>
    /// The attribute declares dissimilarities format as the default, matching the constructor.
    /// </summary>
    [DefaultValue(Zalveria.Stats.TMDDataFormat.mdFormatDissimilarities), Category("Data"), Browsable(true), Description("Defines Data format.")]
    public TMDDataFormat DataFormat {
      get { return FDataFormat; } 
      set { this.SetDataFormat(value); }
    }
    [Browsable(false)]
    public TMtx Y { get { return FY; } }
    [Browsable(false)]
    public TVec EigenValues { get { return FEigenValues; } }
    [Browsable(false)]
    public double Stress { get { return FStress; } }
    [Browsable(false)]
    public TMtx DHat { get { return FDHat; } set { this.SetDHat(value); } }
    [Browsable(false)]
    public TMtx D { get { return internalD; } }
    public TMtx Data { get { return FData; } set { this.SetData(value); } }
    public bool stored_Data() { return AllowStreaming(); }
    [DefaultValue(1), Category("Settings"), Browsable(true), Description("Defines reduced dimension size.")]
    public int Dimensions { get { return FDimensions; } set { this.SetDimensions(value); } }
    [DefaultValue(Zalveria.Stats.TPWDistMethod.pwdistEuclidian), Category("Settings"), Browsable(true), Description("Defines metric for distance calculation.")]
    public TPWDistMethod DistanceMethod {
      get { return FDistanceMethod; } 
      set { this.SetDistanceMethod(value); }
    }
}

public partial class TMtxStepwiseReg : TMtxMulLinReg {
  internal TStepwiseModel FModel;
  internal void SetModel(TStepwiseModel Value) {
    FDirty = FModel != Value;
    if(FDirty) {
      FModel = Value;
      if(FAutoUpdate && !IsLoading())
        Recalc();
    }
  }
  /// <summary>
  /// Chooses the columns of A by Model, with Alpha as the level to enter and to stay: swForward
  /// adds, swBackward removes, swStepwise does both, by the coefficients' t-test p-values; swMSE
  /// keeps the subset with the lowest residual mean square. The chosen columns are fitted as in
  /// TMtxMulLinReg, and B holds one entry per column of A (after the intercept), 0 for a column
  /// left out.
  /// </summary>
  public override void Recalc() {
    // full keeps the caller's regressor matrix. FA is replaced by a temporary matrix and restored
    // in finally, so that base.Recalc runs with only the chosen columns in FA.
    TMtx full = FA;
    // c0 is the number of leading coefficient slots used by the intercept.
    int m = full.Cols, c0 = FConstant ? 1 : 0;
    bool[] inModel = new bool[m];
    // Rebuilds FA from the flagged columns in their original order and refits. With no column
    // flagged, FA has zero columns.
    void Fit() {
      FA.Size(full.Rows, inModel.Count(x => x));
      for(int i = 0, k = 0; i < m; i++)
        if(inModel[i]) FA.Copy(full, 0, i, 0, k++, full.Rows, 1);
      base.Recalc();
    }
    // Maps original column j to its coefficient slot. Example: c0=1, inModel=[T,F,T], j=2 gives
    // index 1+1=2.
    double P(int j) => FRegressResult.BSignif.Values[c0 + inModel.Take(j).Count(x => x)];
    JalraVik.Units.MtxVec.CreateIt(out FA);
    try {
      if(FModel == TStepwiseModel.swMSE) {
        double best = double.MaxValue;
        int bestSet = 0;
        // Bit i of set marks column i. Example: m=3 tries sets 1..7, which is 2^m−1 fits.
        for(int set = 1; set < 1 << m; set++) {
          for(int i = 0; i < m; i++) inModel[i] = (set >> i & 1) != 0;
          Fit();
          // The strict comparison keeps the earlier subset on ties. If no fit falls below
          // double.MaxValue, bestSet stays 0 and no column is chosen.
          if(FRegressStatistics.ResidualVar < best) { best = FRegressStatistics.ResidualVar; bestSet = set; }
        }
        for(int i = 0; i < m; i++) inModel[i] = (bestSet >> i & 1) != 0;
      } else {
        // Backward starts with every column. Forward and stepwise start empty, since bool arrays
        // default to false.
        if(FModel == TStepwiseModel.swBackward)
          for(int i = 0; i < m; i++) inModel[i] = true;
        bool changed = true;
        // Entering and staying at the same level could cycle in swStepwise, so the steps are bounded.
        for(int step = 0; changed && step < m * m; step++) {
          int add = -1, remove = -1;
          double pAdd = FAlpha, pRemove = FAlpha;
          // Each excluded column is tried alone on top of the current set, and the one with the
          // lowest p-value below Alpha enters.
          for(int i = 0; i < m && FModel != TStepwiseModel.swBackward; i++)
            if(!inModel[i]) {
              inModel[i] = true;
              Fit();
              if(P(i) < pAdd) { pAdd = P(i); add = i; }
              inModel[i] = false;
            }
          if(add >= 0) inModel[add] = true;
          // The set is refitted after any addition, and the included column with the highest
          // p-value above Alpha leaves. In stepwise mode this can be the column just added.
          if(FModel != TStepwiseModel.swForward && inModel.Contains(true)) {
            Fit();
            for(int i = 0; i < m; i++)
              if(inModel[i] && P(i) > pRemove) { pRemove = P(i); remove = i; }
          }
          if(remove >= 0) inModel[remove] = false;
          changed = add >= 0 || remove >= 0;
        }
      }
      // The final fit on the chosen set is what FRegressResult and the statistics describe.
      Fit();
      double[] b = new double[c0 + m];
      // Example: c0=1, m=3, inModel=[T,F,T] turns the fitted [b0,b1,b3] into [b0,b1,0,b3].
      for(int i = 0, k = 0; i < c0 + m; i++)
        if(i < c0 || inModel[i - c0]) b[i] = FRegressResult.B.Values[k++];
      FRegressResult.B.SetIt(false, b);
    } finally {
      // Frees the temporary matrix and puts the caller's matrix back, even if a fit threw.
      JalraVik.Units.MtxVec.FreeIt(ref FA);
      FA = full;
    }
  }

  public TMtxStepwiseReg(Component AOwner) : base(AOwner) {
    // The exhaustive lowest-MSE search is the model used unless Model is changed.
    FModel = TStepwiseModel.swMSE;
  }
  public TMtxStepwiseReg(System.ComponentModel.IContainer aContainer) : this() {
    aContainer.Add(this);
  }
  public TMtxStepwiseReg() : this((Component)null) {
    Site = null;
  }
  public override void Destroy() {
    if(!base.Disposed_) {
      base.Destroy();
      base.Disposed_ = true;
    }
  }
  [DefaultValue((short)3), Browsable(true)]
  public TStepwiseModel Model {
    get { return FModel; } 
    set { this.SetModel(value); }
  }
}

} // Zalveria.Stats
