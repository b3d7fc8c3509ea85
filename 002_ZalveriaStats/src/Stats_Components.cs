/*
 * Holds three calculation components and one 2x2 count table. Each component records changes in a
 * Dirty flag through its setters. When AutoUpdate is on and the component is not loading, a
 * changed scalar setting calls Recalc, which runs the computation and clears Dirty in a finally
 * block. TMtxPCA passes its Data matrix to Statistics.PCA, which fills the principal components,
 * eigenvalues, variance percentages and, in raw-data mode, z-scores. TMtxLogistReg passes Y, A, B
 * and Theta to Regress.LogisticRegress and keeps its iteration count, minimum and stop reason.
 * TMtxBinaryTest owns two TBinaryTestTable objects and pushes its Paired and CIAlpha settings into
 * them; the tables compute their margins, sensitivity, specificity and confidence intervals on
 * demand from the four counts.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using JalraVik;
using Zalveria.Stats;
using Zalveria.Stats.Units;
using JalraVik.Units;






namespace Zalveria.Stats
{
  // -----------------------------------------------------------------------------  
  //  TMtxPCA
  // -----------------------------------------------------------------------------  
    
  public partial class TMtxPCA : TMtxComponent
  
  {
    #region Variables...

    #region ZScores: TMtx;
    /// <summary>
    /// Z-score output, passed to Statistics.PCA only in raw-data mode; the other modes leave it as
    /// it was.
    /// </summary>
    internal TMtx FZScores;
    #endregion
    
    #region Data: TMtx;
    /// <summary>
    /// Input matrix for PCA. The instance created in the constructor stays in this field for the
    /// component's life, and SetData only passes new values into it through Assign.
    /// </summary>
    internal TMtx FData;
    #endregion
    
    #region PC: TMtx;
    internal TMtx FPC;
    #endregion
    
    #region PCAMode: TPCAMode;
    /// <summary>
    /// Chooses which Statistics.PCA overload Recalc calls; the constructor starts it at the
    /// correlation-matrix mode.
    /// </summary>
    internal TPCAMode FPCAMode;
    #endregion
    
    #region TotalVarPct: TVec;
    internal TVec FTotalVarPct;
    #endregion
    
    #region EigValues: TVec;
    internal TVec FEigValues;
    #endregion
    
    #region Dirty: Boolean;
    /// <summary>
    /// Set by the setters when they see a changed value and cleared by Recalc in its finally block,
    /// so it is false after any Recalc attempt, whether the computation succeeded or threw.
    /// </summary>
    internal bool FDirty;
    #endregion
    
    #region AutoUpdate: Boolean;
    internal bool FAutoUpdate;
    #endregion
    
    #region tmpMtx: TMtx;
    internal TMtx tmpMtx;
    #endregion
    #endregion
    
    #region Methods...

    #region procedure SetData(const Value: TMtx);
    /// <summary>
    /// Dirty becomes true whenever Value is not equal to FData by object.Equals. This includes a
    /// null Value, which leaves FData untouched. This setter never calls Recalc, so new data is
    /// processed only by an explicit Recalc or by switching AutoUpdate on.
    /// </summary>
    internal void SetData([In] TMtx Value)
    {
      FDirty = !object.Equals(FData, Value);
      if (FDirty && (Value != null))
      {
        FData.Assign(Value);
      }
    }
    #endregion
    
    #region procedure SetPCAMode(Value: TPCAMode);
    internal void SetPCAMode([In] TPCAMode Value)
    {
      // Assigning the current mode again sets Dirty to false, which also clears any flag left by
      // an earlier setter.
      FDirty = Value != FPCAMode;
      if (FDirty)
      {
        FPCAMode = Value;
        // Recalc is skipped while IsLoading reports true, so properties restored during loading do
        // not each start a computation.
        if (FAutoUpdate && !IsLoading())
        {
          Recalc();
        }
      }
    }
    #endregion
    
    #region procedure SetAutoUpdate(Value: Boolean);
    /// <summary>
    /// Switching AutoUpdate on recalculates at once when not loading, so the outputs match the
    /// current Data and mode. Switching it off only stores the flag.
    /// </summary>
    internal void SetAutoUpdate([In] bool Value)
    {
      FAutoUpdate = Value;
      if (FAutoUpdate && !IsLoading())
      {
        Recalc();
      }
    }
    #endregion
    
    #region procedure SetDirty(Value: Boolean);
    internal void SetDirty([In] bool Value)
    {
      FDirty = Value;
    }
    #endregion
    
    #region procedure Recalc();
    /// <summary>
    /// The output fields are passed as existing instances for Statistics.PCA to fill. Exceptions
    /// from that call reach the caller, but the finally block still clears Dirty. A PCAMode value
    /// outside the three listed cases makes no call and only clears Dirty.
    /// </summary>
    public void Recalc()
    {
      try
      {
        switch (FPCAMode)
        {
          // The covariance-matrix mode and the correlation-matrix mode share the overload without z-scores and
          // without a mode argument. Only raw-data mode fills ZScores.
          case TPCAMode.PCACovMat:
          case TPCAMode.PCACorrMat:
            {
              Statistics.PCA(FData, FPC, FEigValues, FTotalVarPct);
              break;
            }
          case TPCAMode.PCARawData:
            {
              // ZScores returns FZScores, so the call writes into the owned matrix; FPCAMode is
              // forwarded as the final argument.
              Statistics.PCA(FData, FPC, ZScores, FEigValues, FTotalVarPct, FPCAMode);
              break;
            }
        }
      }
      finally
      {
        FDirty = false;
      }
    }
    #endregion
    #endregion
    
    #region Properties...


    #region PC: TMtx;
    /// <summary>
    /// Returns the owned matrix itself rather than a copy; the component still owns it and destroys
    /// it in Destroy.
    /// </summary>
    [Browsable(false)]
    public TMtx PC
    {
      get
      {
        return FPC;
      }
    }
    #endregion
    
    #region ZScores: TMtx;
    [Browsable(false)]
    public TMtx ZScores
    {
      get
      {
        return FZScores;
      }
    }
    #endregion
    
    #region EigValues: TVec;
    [Browsable(false)]
    public TVec EigValues
    {
      get
      {
        return FEigValues;
      }
    }
    #endregion
    
    #region TotalVarPct: TVec;
    [Browsable(false)]
    public TVec TotalVarPct
    {
      get
      {
        return FTotalVarPct;
      }
    }
    #endregion
    
    #region Dirty: Boolean;
    /// <summary>
    /// Writable so a caller can mark inputs as changed after editing the matrix returned by
    /// get_Data in place, which no setter can see.
    /// </summary>
    [Browsable(false)]
    public bool Dirty
    {
      get
      {
        return FDirty;
      }
      [param: In]
      set
      {
        SetDirty(value);
      }
    }
    #endregion
    #endregion
    
    #region Constructor...

    #region constructor Create(AOwner : TComponent);
    /// <summary>
    /// Creates every owned matrix and vector, so these fields are non-null from construction until
    /// Destroy. AutoUpdate starts off, so nothing is computed until Recalc is called or AutoUpdate
    /// is switched on.
    /// </summary>
    public TMtxPCA(Component AOwner) :
      base(AOwner)
    {
      FAutoUpdate = false;
      FDirty = false;
      tmpMtx = new TMtx();
      FData = new TMtx();
      FPC = new TMtx();
      FZScores = new TMtx();
      FEigValues = new TVec();
      FTotalVarPct = new TVec();
      FPCAMode = TPCAMode.PCACorrMat;
    }
    #endregion
    
    #region constructor Create(aContainer: IContainer);
    /// <summary>
    /// Chains through the parameterless constructor, so the component is fully built before the
    /// container adds it.
    /// </summary>
    public TMtxPCA(System.ComponentModel.IContainer aContainer) :
      this()
    {
      aContainer.Add(this);
    }
    #endregion
    
    #region constructor Create;
    /// <summary>
    /// Passes a null owner to the main constructor and then clears Site.
    /// </summary>
    public TMtxPCA() :
      this((Component)null)
    {
      base.Site = null;
    }
    #endregion
    #endregion
    
    #region Destructor...

    #region destructor Destroy()
    /// <summary>
    /// Disposed_ makes a second call do nothing, so the owned objects are not destroyed twice. They
    /// are destroyed before base.Destroy, and the flag is set last.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        tmpMtx.Destroy();
        FData.Destroy();
        FPC.Destroy();
        FZScores.Destroy();
        FEigValues.Destroy();
        FTotalVarPct.Destroy();
        base.Destroy();
        Disposed_ = true;
      }
    }
    #endregion
    #endregion
    
    #region Standard Methods & Properties...

    #region AutoUpdate: Boolean;
    [Browsable(true)]
    [DefaultValue((short)0)]
    [Description("If true, any changes to component properties will trigger the Recalc method.")]
    public bool AutoUpdate
    {
      get
      {
        return FAutoUpdate;
      }
      [param: In]
      set
      {
        SetAutoUpdate(value);
      }
    }
    #endregion
    
    #region Data: TMtx;
    /// <summary>
    /// Returns FData itself. Edits made through it bypass SetData and so leave Dirty unchanged.
    /// </summary>
    public TMtx get_Data()
    {
      return FData;
    }

    public void set_Data([In] TMtx Value)
    {
      SetData(Value);
    }

    /// <summary>
    /// Decides whether Data is written when the component is streamed; the choice is left to
    /// AllowStreaming.
    /// </summary>
    public bool stored_Data()
    {
      return AllowStreaming();
    }
    #endregion
    
    #region PCAMode: TPCAMode;
    [Description("Defines type of PCA.")]
    [Browsable(true)]
    [DefaultValue((short)0)]
    [Category("Settings")]
    public TPCAMode PCAMode
    {
      get
      {
        return FPCAMode;
      }
      [param: In]
      set
      {
        SetPCAMode(value);
      }
    }
    #endregion
    #endregion

    /// <summary>
    /// Runs the StatTools static constructor before any member of this type is first used, because
    /// a type's static constructor runs ahead of that first use.
    /// </summary>
    static TMtxPCA()
    {
      RuntimeHelpers.RunClassConstructor(typeof(StatTools).TypeHandle);
    }
  }

  
  // -----------------------------------------------------------------------------  
  //  TMtxLogistReg
  // -----------------------------------------------------------------------------  
    
  public partial class TMtxLogistReg : TMtxComponent
  
  {
    #region Variables...

    #region Dirty: Boolean;
    internal bool FDirty;
    #endregion
    
    #region AutoUpdate: Boolean;
    internal bool FAutoUpdate;
    #endregion
    
    #region AutoInitEstimates: Boolean;
    /// <summary>
    /// Passed as the last argument to LogisticRegress; the constructor starts it as true.
    /// </summary>
    internal bool FAutoInitEstimates;
    #endregion
    
    #region MaxIteration: Integer;
    internal int FMaxIteration;
    #endregion
    
    #region Tolerance: Double;
    internal double FTolerance;
    #endregion
    
    #region A: TMtx;
    /// <summary>
    /// The inputs and outputs are passed to Regress.LogisticRegress in the order Y, A, B, Theta,
    /// TBStdErr. Each is owned by the component and created in the constructor.
    /// </summary>
    internal TMtx FA;
    #endregion
    
    #region B: TVec;
    internal TVec FB;
    #endregion
    
    #region Y: TVec;
    internal TVec FY;
    #endregion
    
    #region Theta: TVec;
    internal TVec FTheta;
    #endregion
    
    #region TBStdErr: TVec;
    internal TVec FTBStdErr;
    #endregion
    
    #region Alpha: Double;
    internal double FAlpha;
    #endregion
    
    #region Iterations : Integer;
    /// <summary>
    /// Receives the return value of LogisticRegress on each Recalc.
    /// </summary>
    public int Iterations;
    #endregion
    
    #region Min : Double;
    /// <summary>
    /// FMin and StopReason are passed as out arguments, so Recalc writes them directly.
    /// </summary>
    public double FMin;
    #endregion
    
    #region StopReason : TOptStopReason;
    public TOptStopReason StopReason;
    #endregion
    #endregion
    
    #region Methods...

    #region procedure SetAutoUpdate(Value : Boolean);
    internal void SetAutoUpdate([In] bool Value)
    {
      FAutoUpdate = Value;
      if (FAutoUpdate && !IsLoading())
      {
        Recalc();
      }
    }
    #endregion
    
    #region procedure SetDirty(Value: Boolean);
    internal void SetDirty([In] bool Value)
    {
      FDirty = Value;
    }
    #endregion
    
    #region procedure SetAutoInitEstimates(Value: Boolean);
    internal void SetAutoInitEstimates([In] bool Value)
    {
      // Assigning the current value again sets Dirty to false, which drops any earlier pending
      // change.
      FDirty = FAutoInitEstimates != Value;
      if (FDirty)
      {
        FAutoInitEstimates = Value;
        if (FAutoUpdate && !IsLoading())
        {
          Recalc();
        }
      }
    }
    #endregion
    
    #region procedure SetMaxIteration(Value : Integer);
    internal void SetMaxIteration([In] int Value)
    {
      FDirty = FMaxIteration != Value;
      if (FDirty)
      {
        FMaxIteration = Value;
        if (FAutoUpdate && !IsLoading())
        {
          Recalc();
        }
      }
    }
    #endregion
    
    #region procedure SetTolerance(Value : Double);
    internal void SetTolerance([In] double Value)
    {
      FDirty = FTolerance != Value;
      if (FDirty)
      {
        FTolerance = Value;
        if (FAutoUpdate && !IsLoading())
        {
          Recalc();
        }
      }
    }
    #endregion
    
    #region procedure SetA(const Value: TMtx);
    /// <summary>
    /// Like SetB, SetTheta and SetY, this passes Value into the owned instance through Assign and
    /// does not call Recalc, even with AutoUpdate on. A null Value sets Dirty but changes nothing.
    /// </summary>
    internal void SetA([In] TMtx Value)
    {
      FDirty = !object.Equals(FA, Value);
      if (FDirty && (Value != null))
      {
        FA.Assign(Value);
      }
    }
    #endregion
    
    #region procedure SetB(const Value: TVec);
    internal void SetB([In] TVec Value)
    {
      FDirty = !object.Equals(FB, Value);
      if (FDirty && (Value != null))
      {
        FB.Assign(Value);
      }
    }
    #endregion
    
    #region procedure SetTheta(const Value: TVec);
    internal void SetTheta([In] TVec Value)
    {
      FDirty = !object.Equals(FTheta, Value);
      if (FDirty && (Value != null))
      {
        FTheta.Assign(Value);
      }
    }
    #endregion
    
    #region procedure SetY(const Value: TVec);
    internal void SetY([In] TVec Value)
    {
      FDirty = !object.Equals(FY, Value);
      if (FDirty && (Value != null))
      {
        FY.Assign(Value);
      }
    }
    #endregion
    
    #region procedure SetAlpha(Value : Double);
    internal void SetAlpha([In] double Value)
    {
      FDirty = FAlpha != Value;
      if (FDirty)
      {
        FAlpha = Value;
        if (FAutoUpdate && !IsLoading())
        {
          Recalc();
        }
      }
    }
    #endregion
    #endregion
    
    #region Properties...


    #region Dirty: Boolean;
    [Browsable(false)]
    public bool Dirty
    {
      get
      {
        return FDirty;
      }
      [param: In]
      set
      {
        SetDirty(value);
      }
    }
    #endregion
    
    #region TBStdErr: TVec;
    [Browsable(false)]
    public TVec TBStdErr
    {
      get
      {
        return FTBStdErr;
      }
    }
    #endregion
    #endregion
    
    #region Standard Methods & Properties...

    #region procedure Recalc();
    /// <summary>
    /// If LogisticRegress throws, the assignment does not happen, so Iterations keeps its previous
    /// value, but the finally block still clears Dirty.
    /// </summary>
    public void Recalc()
    {
      try
      {
        Iterations = Regress.LogisticRegress(FY, FA, FB, FTheta, FTBStdErr, out FMin, out StopReason, FMaxIteration, FTolerance, FAutoInitEstimates);
      }
      finally
      {
        FDirty = false;
      }
    }
    #endregion
    
    #region constructor Create(AOwner : TComponent);
    /// <summary>
    /// Starting settings are 100 iterations, alpha 0.05, the tolerance below, automatic initial
    /// estimates on and AutoUpdate off. All five vectors and matrices are created here, so they are
    /// non-null until Destroy.
    /// </summary>
    public TMtxLogistReg(Component AOwner) :
      base(AOwner)
    {
      FAutoUpdate = false;
      FDirty = false;
      FAutoInitEstimates = true;
      FMaxIteration = 100;
      FAlpha = 0.05;
      FTolerance = 1.4901161194e-08;
      FA = new TMtx();
      FY = new TVec();
      FTheta = new TVec();
      FB = new TVec();
      FTBStdErr = new TVec();
    }
    #endregion
    
    #region constructor Create(aContainer: IContainer);
    public TMtxLogistReg(System.ComponentModel.IContainer aContainer) :
      this()
    {
      aContainer.Add(this);
    }
    #endregion
    
    #region constructor Create;
    public TMtxLogistReg() :
      this((Component)null)
    {
      base.Site = null;
    }
    #endregion

    #region destructor Destroy()
    /// <summary>
    /// Destroys the owned matrix and vectors once, guarded by Disposed_, and then runs
    /// base.Destroy.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        FA.Destroy();
        FY.Destroy();
        FTheta.Destroy();
        FB.Destroy();
        FTBStdErr.Destroy();
        base.Destroy();
        Disposed_ = true;
      }
    }
    #endregion
    #endregion
    
    #region Standard Methods & Properties...

    #region Alpha : Double;
    [DefaultValue(0.05)]
    [Browsable(true)]
    [Description("Desired significant value for the statistical tests.")]
    [Category("Report")]
    public double Alpha
    {
      get
      {
        return FAlpha;
      }
      [param: In]
      set
      {
        SetAlpha(value);
      }
    }
    #endregion
    
    #region AutoUpdate : Boolean;
    [Browsable(true)]
    [DefaultValue(false)]
    [Description("If true, any changes to component properties will trigger the Recalc method.")]
    public bool AutoUpdate
    {
      get
      {
        return FAutoUpdate;
      }
      [param: In]
      set
      {
        SetAutoUpdate(value);
      }
    }
    #endregion
    
    #region AutoInitEstimates : Boolean;
    [Browsable(true)]
    [DefaultValue((short)(-1))]
    [Description("Automatically calculate initial estimates for regression coefficients.")]
    [Category("Settings")]
    public bool AutoInitEstimates
    {
      get
      {
        return FAutoInitEstimates;
      }
      [param: In]
      set
      {
        SetAutoInitEstimates(value);
      }
    }
    #endregion
    
    #region MaxIteration: Integer;
    [Browsable(true)]
    [DefaultValue((byte)100)]
    [Description("Defines one of the conditions for terminating the regression coefficient calculation.")]
    [Category("Settings")]
    public int MaxIteration
    {
      get
      {
        return FMaxIteration;
      }
      [param: In]
      set
      {
        SetMaxIteration(value);
      }
    }
    #endregion
    
    #region Tolerance : Double;
    [Browsable(true)]
    [DefaultValue(1.4901161194e-08)]
    [Description("Defines one of the conditions for terminating the regression coefficient calculation.")]
    [Category("Settings")]
    public double Tolerance
    {
      get
      {
        return FTolerance;
      }
      [param: In]
      set
      {
        SetTolerance(value);
      }
    }
    #endregion
    
    #region Y: TVec;
    /// <summary>
    /// Returns FY itself; writes made through it do not pass through SetY and leave Dirty
    /// unchanged.
    /// </summary>
    public TVec get_Y()
    {
      return FY;
    }

    public void set_Y([In] TVec Value)
    {
      SetY(Value);
    }

    public bool stored_Y()
    {
      return AllowStreaming();
    }
    #endregion
    
    #region B: TVec;
    public TVec get_B()
    {
      return FB;
    }

    public void set_B([In] TVec Value)
    {
      SetB(Value);
    }

    public bool stored_B()
    {
      return AllowStreaming();
    }
    #endregion
    
    #region Theta: TVec;
    public TVec get_Theta()
    {
      return FTheta;
    }

    public void set_Theta([In] TVec Value)
    {
      SetTheta(Value);
    }

    public bool stored_Theta()
    {
      return AllowStreaming();
    }
    #endregion
    
    #region A: TMtx;
    public TMtx get_A()
    {
      return FA;
    }

    public void set_A([In] TMtx Value)
    {
      SetA(Value);
    }

    public bool stored_A()
    {
      return AllowStreaming();
    }
    #endregion
    #endregion

    static TMtxLogistReg()
    {
      RuntimeHelpers.RunClassConstructor(typeof(StatTools).TypeHandle);
    }
  }

  
  // -----------------------------------------------------------------------------  
  //  TBinaryTestTable
  // -----------------------------------------------------------------------------  
    
  public partial class TBinaryTestTable : MarshalByRefObject
  {
    #region Variables...

    #region F0
    /// <summary>
    /// The four cell counts of the 2x2 table. T1 and T0 make the first row and F1 and F0 the
    /// second; T1 and F1 make the first column and T0 and F0 the second.
    /// </summary>
    internal int FF0;
    #endregion
    
    #region F1
    internal int FF1;
    #endregion
    
    #region T0
    internal int FT0;
    #endregion
    
    #region T1
    internal int FT1;
    #endregion
    
    #region Paired
    /// <summary>
    /// Switches the Se and Sp formulas between paired and unpaired forms. TMtxBinaryTest writes it
    /// directly, and Assign does not copy it.
    /// </summary>
    protected internal bool FPaired;
    #endregion
    
    #region Alpha
    /// <summary>
    /// Significance level used by CalcCI. A table created on its own holds the field default of 0
    /// until TMtxBinaryTest copies CIAlpha into it.
    /// </summary>
    protected internal double FAlpha;
    #endregion
    #endregion
    
    #region Methods...

    #region procedure SetF0(Value: Integer);
    /// <summary>
    /// Stores the count as given with no range check, so negative counts flow into every total and
    /// ratio.
    /// </summary>
    internal void SetF0([In] int Value)
    {
      FF0 = Value;
    }
    #endregion
    
    #region procedure SetF1(Value: Integer);
    internal void SetF1([In] int Value)
    {
      FF1 = Value;
    }
    #endregion
    
    #region procedure SetT0(Value: Integer);
    internal void SetT0([In] int Value)
    {
      FT0 = Value;
    }
    #endregion
    
    #region procedure SetT1(Value: Integer);
    internal void SetT1([In] int Value)
    {
      FT1 = Value;
    }
    #endregion
    #endregion
    
    #region Functions...

    #region function GetN1: Integer;
    /// <summary>
    /// Worked example used below: T1=40, T0=10, F1=5, F0=45 give N1=50, N0=50, M1=45, M0=55 and
    /// N=100.
    /// </summary>
    internal int GetN1()
    {
      return FT1 + FT0;
    }
    #endregion
    
    #region function GetN0: Integer;
    internal int GetN0()
    {
      return FF1 + FF0;
    }
    #endregion
    
    #region function GetM1: Integer;
    internal int GetM1()
    {
      return FT1 + FF1;
    }
    #endregion
    
    #region function GetM0: Integer;
    internal int GetM0()
    {
      return FT0 + FF0;
    }
    #endregion
    
    #region function GetN: Integer;
    /// <summary>
    /// Sums of int counts wrap on overflow in C#'s default unchecked context.
    /// </summary>
    internal int GetN()
    {
      return FT1 + FT0 + FF1 + FF0;
    }
    #endregion
    
    #region function GetSe1: Double;
    /// <summary>
    /// Returns NaN whenever the chosen denominator is 0. With the example counts, unpaired mode
    /// gives 40/50 = 0.8 and paired mode gives N1/N = 50/100 = 0.5.
    /// </summary>
    internal double GetSe1()
    {
      double result = Math387.NAN;
      if (FPaired)
      {
        if (N > 0)
        {
          result = (double)N1 / (double)N;
        }
      }
      else
      {
        if (N1 > 0)
        {
          result = (double)FT1 / (double)N1;
        }
      }
      return result;
    }
    #endregion
    
    #region function GetSe2: Double;
    /// <summary>
    /// With the example counts, unpaired mode gives 40/45 ≈ 0.889 and paired mode gives 45/100 =
    /// 0.45; a zero denominator leaves NaN.
    /// </summary>
    internal double GetSe2()
    {
      double result = Math387.NAN;
      // Paired mode uses the column total over the grand total, M1 / N. Unpaired mode uses T1 /
      // M1, which means the column of test 2 takes the place of the row.
      if (FPaired)
      {
        if (N > 0)
        {
          result = (double)M1 / (double)N;
        }
      }
      else
      {
        if (M1 > 0)
        {
          result = (double)FT1 / (double)M1;
        }
      }
      return result;
    }
    #endregion
    
    #region function GetSp1:Double;
    /// <summary>
    /// Paired mode returns NaN. Unpaired mode uses the second row, so the example gives 45/50 =
    /// 0.9, or NaN when N0 is 0.
    /// </summary>
    internal double GetSp1()
    {
      double result = Math387.NAN;
      if (!FPaired)
      {
        if (N0 > 0)
        {
          result = (double)FF0 / (double)N0;
        }
      }
      return result;
    }
    #endregion
    
    #region function GetSp2:Double;
    /// <summary>
    /// Paired mode returns NaN. Unpaired mode uses the second column, so the example gives 45/55 ≈
    /// 0.818, or NaN when M0 is 0.
    /// </summary>
    internal double GetSp2()
    {
      double result = Math387.NAN;
      if (!FPaired)
      {
        if (M0 > 0)
        {
          result = (double)FF0 / (double)M0;
        }
      }
      return result;
    }
    #endregion
    #endregion
    
    #region Procedures...

    #region procedure CalcCI(s:Double; n:Integer; out CI:TVec);
    /// <summary>
    /// Computes the Wilson score interval for proportion s from n observations, with z the
    /// two-sided standard normal quantile for FAlpha (about 1.96 at 0.05). For s=0.8 and n=50: d ≈
    /// 1.0768, r ≈ 0.1173, giving bounds ≈ 0.670 and 0.888. A NaN s yields NaN bounds.
    /// </summary>
    internal void CalcCI(double s, int n, out double[] CI)
    {
      CI = new double[2];
      double z = Probabilities.NormalCDFInv(1.0 - 0.5 * FAlpha, 0.0, 1.0);
      double d = 1.0 + z * z / n;
      double r = z * Borland.Delphi.Units.System.Sqrt((s * (1.0 - s) + 0.25 * z * z / n) / n);
      // CI[1] is the upper bound and CI[0] the lower; the callers read them in that order.
      CI[1] = (s + 0.5 * z * z / n + r) / d;
      CI[0] = (s + 0.5 * z * z / n - r) / d;
    }
    #endregion
    #endregion
    
    #region Standard Methods & Properties...

    #region procedure Assign(Source : TPersistent);
    /// <summary>
    /// Copies only the four counts through the properties, so the target keeps its own Paired and
    /// Alpha. A Source that is not a TBinaryTestTable leaves this table unchanged.
    /// </summary>
    public void Assign(MarshalByRefObject Source)
    {
      if ((Source as TBinaryTestTable) != null)
      {
        T1 = (Source as TBinaryTestTable).T1;
        T0 = (Source as TBinaryTestTable).T0;
        F1 = (Source as TBinaryTestTable).F1;
        F0 = (Source as TBinaryTestTable).F0;
      }
    }
    #endregion
    
    #region constructor Create;
    public TBinaryTestTable()
    {
    }
    #endregion
    
    #region N1 : Integer;
    [Browsable(false)]
    [Description("Returns first row total (T1+T0).")]
    public int N1
    {
      get
      {
        return GetN1();
      }
    }
    #endregion
    
    #region N0 : Integer;
    [Browsable(false)]
    [Description("Returns second row total (F1+F0).")]
    public int N0
    {
      get
      {
        return GetN0();
      }
    }
    #endregion
    
    #region M1 : Integer;
    [Browsable(false)]
    [Description("Returns first column total (T1+F1).")]
    public int M1
    {
      get
      {
        return GetM1();
      }
    }
    #endregion
    
    #region M0 : Integer;
    [Description("Returns second column total (T0+F0).")]
    [Browsable(false)]
    public int M0
    {
      get
      {
        return GetM0();
      }
    }
    #endregion
    
    #region N : Integer;
    [Browsable(false)]
    [Description("Returns table grand total (T1+T0+F1+F0).")]
    public int N
    {
      get
      {
        return GetN();
      }
    }
    #endregion
    
    #region Se1 : Double;
    [Description("Returns test sensitivity.")]
    [Browsable(false)]
    public double Se1
    {
      get
      {
        return GetSe1();
      }
    }
    #endregion
    
    #region Se2 : Double;
    [Description("Returns test sensitivity.")]
    [Browsable(false)]
    public double Se2
    {
      get
      {
        return GetSe2();
      }
    }
    #endregion
    
    #region Sp1 : Double;
    [Description("Returns test specificity.")]
    [Browsable(false)]
    public double Sp1
    {
      get
      {
        return GetSp1();
      }
    }
    #endregion
    
    #region Sp2 : Double;
    [Description("Returns test specificity.")]
    [Browsable(false)]
    public double Sp2
    {
      get
      {
        return GetSp2();
      }
    }
    #endregion
    
    #region procedure GetSe1CI(out Bottom, Top : Double);
    /// <summary>
    /// Uses the same denominator as Se1 for n in each mode: N when paired, N1 when not.
    /// </summary>
    public void GetSe1CI(out double Bottom, out double Top)
    {
      double[] cs = new double[2] { 0.0, 0.0 };
      if (FPaired)
      {
        CalcCI(Se1, N, out cs);
      }
      else
      {
        CalcCI(Se1, N1, out cs);
      }
      Bottom = cs[0];
      Top = cs[1];
    }
    #endregion
    
    #region procedure GetSe2CI(out Bottom, Top : Double);
    /// <summary>
    /// Uses M1 as n in unpaired mode to match the denominator of Se2.
    /// </summary>
    public void GetSe2CI(out double Bottom, out double Top)
    {
      double[] cs = new double[2] { 0.0, 0.0 };
      if (FPaired)
      {
        CalcCI(Se2, N, out cs);
      }
      else
      {
        CalcCI(Se2, M1, out cs);
      }
      Bottom = cs[0];
      Top = cs[1];
    }
    #endregion
    
    #region procedure GetSp1CI(out Bottom, Top : Double);
    /// <summary>
    /// In paired mode Sp1 is NaN, so both bounds come out NaN.
    /// </summary>
    public void GetSp1CI(out double Bottom, out double Top)
    {
      double[] cs = new double[2] { 0.0, 0.0 };
      CalcCI(Sp1, N0, out cs);
      Bottom = cs[0];
      Top = cs[1];
    }
    #endregion
    
    #region procedure GetSp2CI(out Bottom, Top : Double);
    /// <summary>
    /// Uses M0 as n to match the denominator of Sp2; paired mode yields NaN bounds.
    /// </summary>
    public void GetSp2CI(out double Bottom, out double Top)
    {
      double[] cs = new double[2] { 0.0, 0.0 };
      CalcCI(Sp2, M0, out cs);
      Bottom = cs[0];
      Top = cs[1];
    }
    #endregion
    
    #region T1 : Integer;
    [Description("Number of true positive values.")]
    [Browsable(true)]
    public int T1
    {
      get
      {
        return FT1;
      }
      [param: In]
      set
      {
        SetT1(value);
      }
    }
    #endregion
    
    #region T0 : Integer;
    [Browsable(true)]
    [Description("Number of true negative values.")]
    public int T0
    {
      get
      {
        return FT0;
      }
      [param: In]
      set
      {
        SetT0(value);
      }
    }
    #endregion
    
    #region F1 : Integer;
    [Description("Number of false positive values.")]
    [Browsable(true)]
    public int F1
    {
      get
      {
        return FF1;
      }
      [param: In]
      set
      {
        SetF1(value);
      }
    }
    #endregion
    
    #region F0 : Integer;
    [Description("Number of false negative values.")]
    [Browsable(true)]
    public int F0
    {
      get
      {
        return FF0;
      }
      [param: In]
      set
      {
        SetF0(value);
      }
    }
    #endregion
    #endregion

    static TBinaryTestTable()
    {
      RuntimeHelpers.RunClassConstructor(typeof(StatTools).TypeHandle);
    }
  }


  // -----------------------------------------------------------------------------
  //  TMtxBinaryTest
  // -----------------------------------------------------------------------------

  public partial class TMtxBinaryTest : TMtxComponent
  {
    #region Variables...

    #region TestType
    internal TBinaryTestType FTestType;
    #endregion

    #region Test2Table
    /// <summary>
    /// Owned tables. The component keeps the same two instances throughout and pushes its Paired
    /// and CIAlpha values into them.
    /// </summary>
    internal TBinaryTestTable FTest2Table;
    #endregion

    #region Test1Table
    internal TBinaryTestTable FTest1Table;
    #endregion

    #region CIAlpha
    internal double FCIAlpha;
    #endregion

    #region Dirty
    internal bool FDirty;
    #endregion

    #region HypAlpha
    internal double FHypAlpha;
    #endregion

    #region AutoUpdate
    internal bool FAutoUpdate;
    #endregion

    #region Paired
    internal bool FPaired;
    #endregion
    #endregion

    #region Methods...



    #region procedure SetTestType(Value: TBinaryTestType)
    internal void SetTestType([In] TBinaryTestType Value)
    {
      FDirty = FTestType != Value;
      if (FDirty)
      {
        FTestType = Value;
        if (FAutoUpdate && !IsLoading())
        {
          Recalc();
        }
      }
    }
    #endregion

    #region procedure SetTest1Table(const Value: TBinaryTestTable);
    /// <summary>
    /// Recalculates under AutoUpdate. Because Assign copies only counts, the owned table keeps the
    /// Paired and Alpha values the component set.
    /// </summary>
    internal void SetTest1Table([In] TBinaryTestTable Value)
    {
      FDirty = !object.Equals(FTest1Table, Value);
      if (FDirty && (Value != null))
      {
        FTest1Table.Assign(Value);
        if (FAutoUpdate && !IsLoading())
        {
          Recalc();
        }
      }
    }
    #endregion

    #region procedure SetTest2Table(const Value: TBinaryTestTable);
    internal void SetTest2Table([In] TBinaryTestTable Value)
    {
      FDirty = !object.Equals(FTest2Table, Value);
      if (FDirty && (Value != null))
      {
        FTest2Table.Assign(Value);
        if (FAutoUpdate && !IsLoading())
        {
          Recalc();
        }
      }
    }
    #endregion

    #region procedure SetCIAlpha(Value: Double);
    /// <summary>
    /// The new level must be pushed into both tables because their CalcCI reads their own FAlpha,
    /// not this field.
    /// </summary>
    internal void SetCIAlpha([In] double Value)
    {
      FDirty = FCIAlpha != Value;
      if (FDirty)
      {
        FCIAlpha = Value;
        FTest1Table.FAlpha = FCIAlpha;
        FTest2Table.FAlpha = FCIAlpha;
        if (FAutoUpdate && !IsLoading())
        {
          Recalc();
        }
      }
    }
    #endregion

    #region procedure SetDirty(Value: Boolean);
    internal void SetDirty([In] bool Value)
    {
      FDirty = Value;
    }
    #endregion

    #region procedure SetAutoUpdate(Value: Boolean);
    /// <summary>
    /// Only stores the flag; switching it on does not call Recalc here.
    /// </summary>
    internal void SetAutoUpdate([In] bool Value)
    {
      FAutoUpdate = Value;
    }
    #endregion

    #region procedure SetPaired(Value: Boolean);
    /// <summary>
    /// Copies the mode into both tables so their Se and Sp getters use the matching formulas.
    /// </summary>
    internal void SetPaired([In] bool Value)
    {
      FDirty = FPaired != Value;
      if (FDirty)
      {
        FPaired = Value;
        FTest1Table.FPaired = FPaired;
        FTest2Table.FPaired = FPaired;
        if (FAutoUpdate && !IsLoading())
        {
          Recalc();
        }
      }
    }
    #endregion
    #endregion

    #region Properties...



    #region Dirty: Boolean;
    [Browsable(false)]
    public bool Dirty
    {
      get
      {
        return FDirty;
      }
      [param: In]
      set
      {
        SetDirty(value);
      }
    }
    #endregion
    #endregion

    #region Standard Methods & Properties...

    #region procedure Recalc()
    /// <summary>
    /// Only clears Dirty. Se, Sp and their intervals are computed on demand by the table getters,
    /// so they already follow the current counts.
    /// </summary>
    public void Recalc()
    {
      FDirty = false;
    }
    #endregion

    #region constructor Create(AOwner : TComponent);
    /// <summary>
    /// Gives both tables the starting CIAlpha of 0.05 and unpaired mode, so their state matches the
    /// component before any setter runs.
    /// </summary>
    public TMtxBinaryTest(Component AOwner) :
      base(AOwner)
    {
      FDirty = false;
      FAutoUpdate = false;
      FPaired = false;
      FCIAlpha = 0.05;
      FHypAlpha = 0.05;
      FTest1Table = new TBinaryTestTable();
      FTest2Table = new TBinaryTestTable();
      FTest1Table.FAlpha = FCIAlpha;
      FTest2Table.FAlpha = FCIAlpha;
      FTest1Table.FPaired = false;
      FTest2Table.FPaired = false;
    }
    #endregion

    #region constructor Create(aContainer: IContainer);
    public TMtxBinaryTest(System.ComponentModel.IContainer aContainer) :
      this()
    {
      aContainer.Add(this);
    }
    #endregion

    #region constructor Create;
    public TMtxBinaryTest() :
      this((Component)null)
    {
      base.Site = null;
    }
    #endregion
    #endregion

    #region Destructor...

    #region destructor Destroy()
    /// <summary>
    /// Frees both tables with TObjectHelper.Free before base.Destroy; Disposed_ prevents a second
    /// pass.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        TObjectHelper.Free(FTest1Table);
        TObjectHelper.Free(FTest2Table);
        base.Destroy();
        Disposed_ = true;
      }
    }
    #endregion
    #endregion

    #region Standard Methods & Properties...


    #region Paired: Boolean;
    [Browsable(true)]
    [Description("Defines if table is paired.")]
    [DefaultValue((short)0)]
    public bool Paired
    {
      get
      {
        return FPaired;
      }
      [param: In]
      set
      {
        SetPaired(value);
      }
    }
    #endregion

    #region AutoUpdate: Boolean;
    [Browsable(true)]
    [Description("If true, any changes to component properties will trigger the Recalc method.")]
    [DefaultValue((short)0)]
    public bool AutoUpdate
    {
      get
      {
        return FAutoUpdate;
      }
      [param: In]
      set
      {
        SetAutoUpdate(value);
      }
    }
    #endregion

    #region CIAlpha: Double;
    [DefaultValue(0.05)]
    [Browsable(true)]
    [Description("Defines Se and Sp desired confidence level.")]
    public double CIAlpha
    {
      get
      {
        return FCIAlpha;
      }
      [param: In]
      set
      {
        SetCIAlpha(value);
      }
    }
    #endregion

    #region TestType: TBinaryTestType;
    [Browsable(true)]
    [Description("Defines type of binary test")]
    [DefaultValue(TBinaryTestType.btOneSample)]
    public TBinaryTestType TestType
    {
      get
      {
        return FTestType;
      }
      [param: In]
      set
      {
        SetTestType(value);
      }
    }
    #endregion

    #region Test1Table: TBinaryTestTable;
    /// <summary>
    /// Content serialization makes the designer write the table's counts into the existing instance
    /// instead of replacing the object.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(true)]
    [Description("Defines first test 2x2 table")]
    public TBinaryTestTable Test1Table
    {
      get
      {
        return FTest1Table;
      }
      [param: In]
      set
      {
        SetTest1Table(value);
      }
    }
    #endregion

    #region Test2Table: TBinaryTestTable;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(true)]
    [Description("Defines second test 2x2 table")]
    public TBinaryTestTable Test2Table
    {
      get
      {
        return FTest2Table;
      }
      [param: In]
      set
      {
        SetTest2Table(value);
      }
    }
    #endregion
    #endregion

    static TMtxBinaryTest()
    {
      RuntimeHelpers.RunClassConstructor(typeof(StatTools).TypeHandle);
    }
  }
}
