/*
 * Wraps routines from Regress as designer components for ANOVA, non-linear regression and multiple
 * linear regression. Each component owns its input vectors or matrices and keeps the results of
 * its last run. Property setters copy incoming data into the owned objects with Assign and record
 * a change in a dirty flag. Many setters also run Recalc at once when AutoUpdate is on and the
 * component is not loading. Recalc passes the stored inputs to Regress, stores what comes back and
 * clears the dirty flag in a finally block. Destroy frees the objects each constructor created,
 * once, guarded by Disposed_.
 */
using Zalveria.Stats.Units;
using Borland.Delphi;
using Borland.Delphi.System;
using JalraVik;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing;
namespace Zalveria.Stats {
/// <summary>Component for one-way and two-way ANOVA.</summary>
public partial class TMtxAnova : TMtxComponent {
	/// <summary>
	/// True after a setter has seen a changed value, until the next Recalc resets it. Setters
	/// assign the flag rather than OR into it. So repeating a setter with the value it already
	/// holds clears a flag left by an earlier change, e.g. Alpha set to 0.1 and then to 0.1 again
	/// ends with FDirty false.
	/// </summary>
	internal bool FDirty;
	internal bool FIsAnova1;
	internal bool FAutoUpdate;
	/// <summary>
	/// Never below 1, because SetReplications stores 1 for any value of 1 or less.
	/// </summary>
	internal int FReplications;
	internal string FFmtString;
	internal TMtx FData;
	internal double FAlpha;
	/// <summary>
	/// Written only by a one-way Recalc; two-way runs leave it at its previous value.
	/// </summary>
	internal double FP;
	/// <summary>
	/// A two-way run leaves this unchanged, and a one-way run leaves A2Res unchanged, so only the
	/// result matching the current IsAnova1 reflects the latest run.
	/// </summary>
	internal TANOVA1Result A1Res;
	internal TANOVA2Result A2Res;
	/// <summary>
	/// Written only by a two-way Recalc, through its out parameters.
	/// </summary>
	internal double pRows, pCols, pInt;
	/// <summary>
	/// Recalculates only when the value differs, AutoUpdate is on and the component is not loading.
	/// An equal value changes nothing but clears FDirty.
	/// </summary>
	internal  void SetAlpha([In] double Value) {
		FDirty = Value!=FAlpha;
		if( FDirty ) {
		  FAlpha = Value;
		  if( (FAutoUpdate) && (! IsLoading()) )Recalc();
		}
	}
	/// <summary>
	/// Turning AutoUpdate on outside loading recalculates immediately, so changes stored earlier
	/// take effect. Turning it off only stores the flag.
	/// </summary>
	internal  void SetAutoUpdate([In] bool Value) {
		FAutoUpdate = Value;
		if( (FAutoUpdate) && (! IsLoading()) )Recalc();
	}
	/// <summary>
	/// Passes Value to FData.Assign instead of replacing the reference, so the instance made in the
	/// constructor stays the one Destroy frees. The static object.Equals is true for the same
	/// instance, so assigning Data back to itself copies nothing and clears FDirty. A null Value
	/// copies nothing, though FDirty is still set from the comparison.
	/// </summary>
	internal  void SetData([In] TMtx Value) {
		FDirty = ! object.Equals(FData,Value);
		if( (  (object) Value!=null  ) && (FDirty) ) {
		  FData.Assign(Value);
		  if( (FAutoUpdate) && (! IsLoading()) ) Recalc();
		}
	}
	internal  void SetDirty([In] bool Value) {
		FDirty = Value;
	}
	/// <summary>
	/// Only stores the format; it never triggers Recalc, which does not read FFmtString.
	/// </summary>
	internal  void SetFmtString([In] string Value) {
		FDirty = StrCompare(FFmtString,Value)!=0;
		if( FDirty )FFmtString = Value;
	}
	/// <summary>
	/// Unlike most setters, this recalculates on a change whenever the component is not loading,
	/// regardless of AutoUpdate.
	/// </summary>
	internal  void SetIsAnova1([In] bool Value) {
		FDirty = FIsAnova1!=Value;
		if( FDirty ){
		  FIsAnova1 = Value;
		  if( ! IsLoading() ) Recalc();
		}
	}
	/// <summary>
	/// FDirty compares the raw value before clamping. Setting 0 while FReplications is already 1
	/// therefore still counts as a change, stores 1 and recalculates outside loading. Like
	/// SetIsAnova1, it ignores AutoUpdate.
	/// </summary>
	internal  void SetReplications([In] int Value) {
		FDirty = Value!=FReplications;
		if( Value>1 )FReplications = Value;
		else FReplications = 1;
		if( (FDirty) && (! IsLoading()) ) Recalc();
	}
/// <summary>Anova result for one-way ANOVA.</summary>
[Browsable(false)]
public TANOVA1Result Anova1Res {
 get {
   TANOVA1Result result = default(TANOVA1Result);
   result = A1Res;
   return result;
 }
}

/// <summary>Anova result for two-way ANOVA.</summary>
[Browsable(false)]
public TANOVA2Result Anova2Res {
 get {
   TANOVA2Result result = default(TANOVA2Result);
   result = A2Res;
   return result;
 }
}

/// <summary>Significance probability.</summary>
[Browsable(false)]
public double P {
 get {
   double result = 0.0;
   result = FP;
   return result;
 }
}

/// <summary>Dirty property.</summary>
[Browsable(false)]
public bool Dirty {
 get {
   bool result = false;
   result = FDirty;
   return result;
 }
 set {
   SetDirty(value);
 }
}

/// <summary>
/// This method is called to perform ANOVA.
/// The result is set in the Anova1Res or
/// Anova2Res properties depending on the
/// IsAnova1 property value.</summary>
public  void Recalc() {
	// The finally clears FDirty even if Regress throws, so after a failed run Dirty reads false.
	try {
	    // A matrix with zero rows or zero columns skips the computation and keeps the previous
	    // results.
	    if( FData.Rows*FData.Cols>0 ){
	      if( FIsAnova1 ){
	        // FP comes back through the out parameter, and A1Res replaces the previous one-way
	        // result.
	        A1Res = Regress.ANOVA1(FData,out FP, FAlpha);
	      }
	      else {
	        // The three out values land in pRows, pCols and pInt; FReplications and FAlpha are
	        // passed as stored.
	        A2Res = Regress.ANOVA2(FData,out pRows, out pCols,out pInt, FReplications, FAlpha);
	      }
	    }
	} finally { FDirty = false; }
}
/// <summary>
/// Defaults: one-way ANOVA, alpha 0.05, one replication, format "0.0000", manual recalculation.
/// FData is created here and owned until Destroy.
/// </summary>
public TMtxAnova(Component AOwner) : base(AOwner) {
   FAutoUpdate = false;
   FAlpha = 0.05;
   FIsAnova1 = true;
   FReplications = 1;
   FFmtString = "0.0000";
   FData = new TMtx();
   FDirty = false;
}

/// <summary>
/// Chains through the parameterless constructor, and thus the owner-less one, before registering
/// with the container.
/// </summary>
public TMtxAnova(IContainer aContainer)
	: this()
{
	aContainer.Add(this);
}

public TMtxAnova()
	: this((Component)null)
{
	Site = null;
}

/// <summary>
/// Disposed_ makes repeated calls do nothing. FData is freed before the base class is destroyed.
/// </summary>
public override void Destroy() {
	if( ! Disposed_ ) {
	  FData.Destroy();
	  base.Destroy();
	  Disposed_ = true;
	}
}

/// <summary>
/// If true, any changes to component properties will trigger the Recalc method.</summary>
[Browsable(true),Description("If true, any changes to component properties will trigger the Recalc method."),DefaultValue(false)]
public bool AutoUpdate {
 get {
   bool result = false;
   result = FAutoUpdate;
   return result;
 }
 set {
   SetAutoUpdate(value);
 }
}

/// <summary>Instance of the JalraVik.TMtx class containing response matrix.</summary>
[Browsable(true),Description("Instance of the JalraVik.TMtx class containing response matrix.")]
public TMtx Data {
 get {
   TMtx result = default(TMtx);
   result = FData;
   return result;
 }
 set {
   SetData(value);
 }
}

/// <summary>
/// Returns AllowStreaming() from the base, whatever Data holds.
/// </summary>
public bool stored_Data() {
	bool result = false;
	result= AllowStreaming();
	return result;
}

/// <summary>One or two-way ANOVA.</summary>
[DefaultValue(true),Category("Data"),Browsable(true),Description("One or two-way ANOVA.")]
public bool IsAnova1 {
 get {
   bool result = false;
   result = FIsAnova1;
   return result;
 }
 set {
   SetIsAnova1(value);
 }
}

/// <summary>Number of observations per matrix cell.</summary>
[Description("Number of observations per matrix cell."),Category("Data"),Browsable(true),DefaultValue(1)]
public int Replications {
 get {
   int result = 0;
   result = FReplications;
   return result;
 }
 set {
   SetReplications(value);
 }
}

/// <summary>Desired significance probability.</summary>
[Category("Report"),Browsable(true),Description("Desired significance probability.")]
public double Alpha {
 get {
   double result = 0.0;
   result = FAlpha;
   return result;
 }
 set {
   SetAlpha(value);
 }
}

/// <summary>Numeric format for ANOVA table cells.</summary>
[Category("Report"),Description("Numeric format for ANOVA table cells."),Browsable(true)]
public string FmtString {
 get {
   string result = "";
   result = FFmtString;
   return result;
 }
 set {
   SetFmtString(value);
 }
}

} // class TMtxAnova
/// <summary>Component for non-linear regression.</summary>
public partial class TMtxNonLinReg : TMtxComponent {
	/// <summary>
	/// Stored by reference by SetVerbose and handed straight to NLinRegress.
	/// </summary>
	internal TStrings FVerbose;
	internal TOptMethod FOptMethod;
	internal TVec FX;
	internal TVec FY;
	internal TVec FWeights;
	internal int FMaxIteration;
	internal TVec FB;
	internal double FGradTolerance;
	internal bool FDirty;
	internal bool FAutoUpdate;
	internal bool FUseWeights;
	/// <summary>
	/// Optional; it may stay null, and Recalc passes it on as it is.
	/// </summary>
	internal  TDeriveProc FDeriveProcedure;
	/// <summary>
	/// Recalc does nothing while this is null, so it must be assigned before any fit.
	/// </summary>
	internal  TRegressFun FRegressFunction;
	internal TVec FYCalc;
	internal TOptStopReason FStopReason;
	internal bool FSoftSearch;
	internal double FTolerance;
/// <summary>Number of iterations performed up to the algorithm termination.</summary>
public int Iterations;
	internal  void SetVerbose([In] TStrings Value) {
		FVerbose = Value;
	}
	internal  void SetOptMethod([In] TOptMethod Value) {
		FDirty = ! (FOptMethod==Value);
		if( FDirty ) {
		  FOptMethod = Value;
		  if( (FAutoUpdate) && (! IsLoading()) )Recalc();
		}
	}
	internal  void SetMaxIteration([In] int Value) {
		FDirty = ! (FMaxIteration==Value);
		if( FDirty ) {
		  FMaxIteration = Value;
		  if( (FAutoUpdate) && (! IsLoading()) )Recalc();
		}
	}
	internal  void SetGradTolerance([In] double Value) {
		FDirty = Value!=FGradTolerance;
		if( FDirty ) {
		  FGradTolerance = Value;
		  if( (FAutoUpdate) && (! IsLoading()) )Recalc();
		}
	}
	internal  void SetDirty([In] bool Value) {
		FDirty = Value;
	}
	internal  void SetAutoUpdate([In] bool Value) {
		FAutoUpdate = Value;
		if( (FAutoUpdate) && (! IsLoading()) )Recalc();
	}
	/// <summary>
	/// Copies through FX.Assign without recalculating, even when AutoUpdate is on. SetY, SetWeights
	/// and SetB behave the same, so after changing data Recalc must be called explicitly.
	/// </summary>
	internal  void SetX([In] TVec Value) {
		FDirty = ! object.Equals(FX,Value);
		if( FDirty && (  (object) Value!=null  ) ) {
		  FX.Assign(Value);
		}
	}
	internal  void SetY([In] TVec Value) {
		FDirty = ! object.Equals(FY,Value);
		if( FDirty && (  (object) Value!=null  ) ) {
		  FY.Assign(Value);
		}
	}
	internal  void SetWeights([In] TVec Value) {
		FDirty = ! object.Equals(FWeights,Value);
		if( FDirty && (  (object) Value!=null  ) ) {
		  FWeights.Assign(Value);
		}
	}
	internal  void SetB([In] TVec Value) {
		FDirty = ! object.Equals(FB,Value);
		if( FDirty && (  (object) Value!=null  ) ) {
		  FB.Assign(Value);
		}
	}
	/// <summary>
	/// When this is false, Recalc passes null instead of FWeights, so stored weights are kept but
	/// ignored.
	/// </summary>
	internal  void SetUseWeights([In] bool Value) {
		FDirty = ! (FUseWeights==Value);
		if( FDirty ) {
		  FUseWeights = Value;
		  if( (FAutoUpdate) && (! IsLoading()) )Recalc();
		}
	}
	/// <summary>
	/// Only stores the delegate, with no dirty flag or recalculation, as do SetRegressFunction and
	/// SetVerbose.
	/// </summary>
	internal  void SetDeriveProcedure([In] TDeriveProc Value) {
		FDeriveProcedure = Value;
	}
	internal  void SetRegressFunction([In] TRegressFun Value) {
		FRegressFunction = Value;
	}
	internal  void SetSoftSearch([In] bool Value) {
		FDirty = ! (FSoftSearch==Value);
		if( FDirty ) {
		  FSoftSearch = Value;
		  if( (FAutoUpdate) && (! IsLoading()) )Recalc();
		}
	}
	internal  void SetTolerance([In] double Value) {
		// Goes through the Dirty property, which writes FDirty via SetDirty, so the check on the
		// next line sees the new state.
		Dirty = FTolerance!=Value;
		if( FDirty ) {
		  FTolerance = Value;
		  if( (FAutoUpdate) && (! IsLoading()) ) Recalc();
		}
	}
	[Browsable(false)]
	public TStrings Verbose {
		get {
			TStrings result = default(TStrings);
			result = FVerbose;
			return result;
		}
		set {
			SetVerbose(value);
		}
	}
	public  void Recalc() {
		try {
		    // Without a regression function the fit is skipped, but the finally still clears
		    // FDirty.
		    if( FRegressFunction!=null ){
		      if( FUseWeights ){
		        // Weighted branch: the component's own FB, FWeights, FYCalc and FVerbose objects
		        // are passed in, and the stop reason returns through the out parameter.
		        Iterations = Regress.NLinRegress(FX,FY,FRegressFunction, FDeriveProcedure,
		           FB, FOptMethod, out FStopReason, FWeights, FYCalc,
		           FSoftSearch, FMaxIteration, FTolerance, FGradTolerance, FVerbose);
		      }
		      else {
		        // Same call with null in the weights slot, so FWeights plays no part.
		        Iterations = Regress.NLinRegress(FX,FY,FRegressFunction,FDeriveProcedure,
		            FB,FOptMethod, out FStopReason,null, FYCalc,
		            FSoftSearch, FMaxIteration, FTolerance, FGradTolerance, FVerbose);
		      }
		    }
		} finally { FDirty = false; }
	}
	/// <summary>
	/// Defaults: quasi-Newton, at most 500 iterations, tolerance 1e-8, unweighted, SoftSearch on,
	/// manual recalculation. No regression function is set, so Recalc does nothing until one is
	/// assigned.
	/// </summary>
	public TMtxNonLinReg(Component AOwner) : base(AOwner) {
	   FAutoUpdate = false;
	   FDirty = false;
	   Iterations = 0;
	   FStopReason = default(TOptStopReason);
	   FX = new TVec();
	   FY = new TVec();
	   FWeights = new TVec();
	   FB = new TVec();
	   FYCalc = new TVec();
	   FOptMethod = TOptMethod.ombQuasiNewton;
	   FTolerance = 0.00000001;
	   FGradTolerance = 2.220446049250313e-16;
	   FMaxIteration = 500;
	   FUseWeights = false;
	   FDeriveProcedure = null;
	   FSoftSearch = true;
	}
	
	public TMtxNonLinReg(IContainer aContainer)
		: this()
	{
		aContainer.Add(this);
	}
	
	public TMtxNonLinReg()
		: this((Component)null)
	{
		Site = null;
	}
	
	/// <summary>
	/// Disposed_ guards against a second call; the five vectors created in the constructor are
	/// freed before the base.
	/// </summary>
	public override void Destroy() {
		if( ! Disposed_ ) {
		  FX.Destroy();
		  FY.Destroy();
		  FWeights.Destroy();
		  FB.Destroy();
		  FYCalc.Destroy();
		  base.Destroy();
		  Disposed_ = true;
		}
	}

	/// <summary>
	/// Defines regression function for non-linear regression.</summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public   TRegressFun get_RegressFunction() {
	  TRegressFun result = default(TRegressFun );
	  result = FRegressFunction;
	  return result;
	}


	/// <summary>
	/// Defines regression function for non-linear regression.</summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public   void set_RegressFunction([In] TRegressFun  Value) {
	  SetRegressFunction( Value );
	}
	/// <summary>
	/// Defines regression function for non-linear regression.</summary>
	[Browsable(false)]
	public event TRegressFun RegressFunction {[MethodImpl(MethodImplOptions.Synchronized)]add {set_RegressFunction(value);}
	[MethodImpl(MethodImplOptions.Synchronized)]remove {set_RegressFunction((TRegressFun) null);}}

	/// <summary>Defines optional derive procedure for faster regression fitting.</summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public   TDeriveProc get_DeriveProcedure() {
	  TDeriveProc result = default(TDeriveProc );
	  result = FDeriveProcedure;
	  return result;
	}


	/// <summary>Defines optional derive procedure for faster regression fitting.</summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public   void set_DeriveProcedure([In] TDeriveProc  Value) {
	  SetDeriveProcedure( Value );
	}
	/// <summary>Defines optional derive procedure for faster regression fitting.</summary>
	[Browsable(false)]
	public event TDeriveProc DeriveProcedure {[MethodImpl(MethodImplOptions.Synchronized)]add {set_DeriveProcedure(value);}
	[MethodImpl(MethodImplOptions.Synchronized)]remove {set_DeriveProcedure((TDeriveProc) null);}}

	/// <summary>
	/// Contains calculated values upon regression fit. Length equals to X.Length.</summary>
	[Browsable(false)]
	public TVec YCalc {
	 get {
	   TVec result = default(TVec);
	   result = FYCalc;
	   return result;
	 }
	}

	/// <summary>The reason why calculation finished.</summary>
	[Browsable(false)]
	public TOptStopReason StopReason {
	 get {
	   TOptStopReason result = default(TOptStopReason);
	   result = FStopReason;
	   return result;
	 }
	}

	/// <summary>Dirty property.</summary>
	[Browsable(false)]
	public bool Dirty {
	 get {
	   bool result = false;
	   result = FDirty;
	   return result;
	 }
	 set {
	   SetDirty(value);
	 }
	}

	/// <summary>
	/// If true, any changes to component properties will trigger the Recalc method.</summary>
	[Description("If true, any changes to component properties will trigger the Recalc method."),Browsable(true),DefaultValue(false)]
	public bool AutoUpdate {
	 get {
	   bool result = false;
	   result = FAutoUpdate;
	   return result;
	 }
	 set {
	   SetAutoUpdate(value);
	 }
	}

	[Description("Regression coefficients."),Browsable(true),Category("Data")]
	public TVec B {
	 get {
	   TVec result = default(TVec);
	   result = FB;
	   return result;
	 }
	 set {
	   SetB(value);
	 }
	}
	/// <summary>
	/// Returns AllowStreaming() from the base; stored_X, stored_Y and stored_Weights do the same.
	/// </summary>
	public bool stored_B() {
		bool result = false;
		result= AllowStreaming();
		return result;
	}

	/// <summary>TVec class containing the independant variable.</summary>
	[Category("Data"),Browsable(true),Description("TVec class containing the independant variable.")]
	public TVec X {
	 get {
	   TVec result = default(TVec);
	   result = FX;
	   return result;
	 }
	 set {
	   SetX(value);
	 }
	}
	public bool stored_X() {
		bool result = false;
		result= AllowStreaming();
		return result;
	}

	/// <summary>TVec class containing the dependant variable.</summary>
	[Browsable(true),Category("Data"),Description("TVec class containing the dependant variable.")]
	public TVec Y {
	 get {
	   TVec result = default(TVec);
	   result = FY;
	   return result;
	 }
	 set {
	   SetY(value);
	 }
	}
	public bool stored_Y() {
		bool result = false;
		result= AllowStreaming();
		return result;
	}

	/// <summary>TVec class holding observation weights.</summary>
	[Description("TVec class holding observation weights."),Browsable(true),Category("Data")]
	public TVec Weights {
	 get {
	   TVec result = default(TVec);
	   result = FWeights;
	   return result;
	 }
	 set {
	   SetWeights(value);
	 }
	}
	public bool stored_Weights() {
		bool result = false;
		result= AllowStreaming();
		return result;
	}

	/// <summary>Optimization method used.</summary>
	[Category("Settings"),DefaultValue(TOptMethod.ombQuasiNewton),Description("Optimization method used."),Browsable(true)]
	public TOptMethod OptMethod {
	 get {
	   TOptMethod result = default(TOptMethod);
	   result = FOptMethod;
	   return result;
	 }
	 set {
	   SetOptMethod(value);
	 }
	}

	/// <summary>
	/// Defines one of the conditions for terminating the regression coefficient calculation.</summary>
	[Description("Defines one of the conditions for terminating the regression coefficient calculation."),Category("Settings"),Browsable(true),DefaultValue(500)]
	public int MaxIteration {
	 get {
	   int result = 0;
	   result = FMaxIteration;
	   return result;
	 }
	 set {
	   SetMaxIteration(value);
	 }
	}

	/// <summary>
	/// Defines one of the conditions for terminating the regression coefficient calculation.</summary>
	[Category("Settings"),Description("Defines one of the conditions for terminating the regression coefficient calculation."),DefaultValue(0.00000001),Browsable(true)]
	public double Tolerance {
	 get {
	   double result = 0.0;
	   result = FTolerance;
	   return result;
	 }
	 set {
	   SetTolerance(value);
	 }
	}

	/// <summary>Defines minimal allowed gradient C-Norm.</summary>
	[Browsable(true),Description("Defines minimal allowed gradient C-Norm."),Category("Settings")]
	public double GradTolerance {
	 get {
	   double result = 0.0;
	   result = FGradTolerance;
	   return result;
	 }
	 set {
	   SetGradTolerance(value);
	 }
	}

	/// <summary>Weighted non-linear regression.</summary>
	[Category("Data"),Browsable(true),Description("Weighted non-linear regression."),DefaultValue(false)]
	public bool UseWeights {
	 get {
	   bool result = false;
	   result = FUseWeights;
	   return result;
	 }
	 set {
	   SetUseWeights(value);
	 }
	}

	/// <summary>Defines line search algorithm for Quasi-Newton and Conjugate methods.</summary>
	[Category("Settings"),Browsable(true),Description("Defines line search algorithm for Quasi-Newton and Conjugate methods."),DefaultValue(true)]
	public bool SoftSearch {
	 get {
	   bool result = false;
	   result = FSoftSearch;
	   return result;
	 }
	 set {
	   SetSoftSearch(value);
	 }
	}

} // class TMtxNonLinReg
/// <summary>Component for multiple linear regression.</summary>
public partial class TMtxMulLinReg : TMtxComponent {
	internal TVec FY;
	internal TMtx FA;
	internal TVec FWeights;
	internal bool FConstant;
	internal bool FDirty;
	internal bool FAutoUpdate;
	internal bool FUseWeights;
	/// <summary>
	/// Filled by CalculateRegResults on each Recalc; the object itself is created once, in the
	/// constructor.
	/// </summary>
	internal TRegStatsClass FRegressStatistics;
	/// <summary>
	/// Matrix shared by the two calls inside Recalc: given to MulLinRegress, then read by
	/// CalculateRegResults.
	/// </summary>
	internal TMtx IV;
	/// <summary>
	/// Its B and YCalc receive the fit from MulLinRegress, after which it computes the statistics.
	/// </summary>
	internal TRegResultClass FRegressResult;
	internal double FAlpha;
	internal TRegSolveMethod FSolveMethod;
	internal  void SetConstant([In] bool Value) {
		FDirty = Value!=FConstant;
		if( FDirty ) {
		  FConstant = Value;
		  if( (FAutoUpdate) && (! IsLoading()) ) Recalc();
		}
	}
	internal  void SetDirty([In] bool Value) {
		FDirty = Value;
	}
	internal  void SetAutoUpdate([In] bool Value) {
		FAutoUpdate = Value;
		if( (FAutoUpdate) && (! IsLoading()) )Recalc();
	}
	/// <summary>
	/// Like SetY and SetWeights, this copies into the owned object and never runs Recalc.
	/// </summary>
	internal  void SetA([In] TMtx Value) {
		FDirty = ! object.Equals(FA,Value);
		if( FDirty && (  (object) Value!=null  ) ) {
		  FA.Assign(Value);
		}
	}
	internal  void SetY([In] TVec Value) {
		FDirty = ! object.Equals(FY,Value);
		if( FDirty && (  (object) Value!=null  ) ) {
		  FY.Assign(Value);
		}
	}
	internal  void SetWeights([In] TVec Value) {
		FDirty = ! object.Equals(FWeights,Value);
		if( FDirty && (  (object) Value!=null  ) ) {
		  FWeights.Assign(Value);
		}
	}
	internal  void SetUseWeights([In] bool Value) {
		FDirty = Value!=FUseWeights;
		if( FDirty ) {
		  FUseWeights = Value;
		  if( (FAutoUpdate) && (! IsLoading()) ) Recalc();
		}
	}
	internal  void SetAlpha([In] double Value) {
		FDirty = FAlpha!=Value;
		if( FDirty ) {
		  FAlpha = Value;
		  if( (FAutoUpdate) && (! IsLoading()) )Recalc();
		}
	}
	internal  void SetSolveMethod([In] TRegSolveMethod Value) {
		FDirty = FSolveMethod!=Value;
		if( FDirty ) {
		  FSolveMethod = Value;
		  if( (FAutoUpdate) && (! IsLoading()) ) Recalc();
		}
	}
	/// <summary>
	/// Returns a fixed class name string to the base component.
	/// </summary>
	public override string EditorClass() {
		string result = "";
		result = "TMulLinRegressEditor";
		return result;
	}
	/// <summary>
	/// Does not call ValidSystem, so callers wanting the shape check must call it first.
	/// MulLinRegress works with IV and the result's B and YCalc, and CalculateRegResults then reads
	/// Y and IV. The two calls must therefore stay in this order. The unweighted path passes null
	/// weights to CalculateRegResults.
	/// </summary>
	public virtual void Recalc() {
		try {
		   if( FUseWeights ){
		     Regress.MulLinRegress(FY,FA,FRegressResult.B, FWeights, FConstant, FRegressResult.YCalc, IV, FSolveMethod );
		     FRegressResult.CalculateRegResults( FY,IV, FRegressStatistics, FConstant,FWeights,FAlpha);
		   }
		   else {
		     Regress.MulLinRegress(FY,FA,FRegressResult.B,FConstant,FRegressResult.YCalc, IV, FSolveMethod );
		     FRegressResult.CalculateRegResults(FY,IV, FRegressStatistics,FConstant,null,FAlpha);
		   }
		} finally { FDirty = false; }
	}
	/// <summary>
	/// Checks shapes only: A must be non-empty with one row per element of Y, and with UseWeights
	/// on, Weights must match Y's length. Example: a 10x3 A with 10 Y values is valid. With
	/// UseWeights on and 9 weights the result is false. With UseWeights off, the weights are not
	/// checked at all.
	/// </summary>
	public  bool ValidSystem() {
		bool result = false;
		bool valid = false;
		valid = ( FA.Length>0 ) && ( FA.Rows==FY.Length );
		if( FUseWeights )valid = valid && ( FWeights.Length==FY.Length );
		result = valid;
		return result;
	}
	[Browsable(false)]
	public TRegStatsClass RegressStatistics {
		get {
			TRegStatsClass result = default(TRegStatsClass);
			result = FRegressStatistics;
			return result;
		}
	}
	/// <summary>Dirty property.</summary>
	[Browsable(false)]
	public bool Dirty {
	 get {
	   bool result = false;
	   result = FDirty;
	   return result;
	 }
	 set {
	   SetDirty(value);
	 }
	}

	/// <summary>Regression properties of this component type.</summary>
	[Browsable(false)]
	public TRegResultClass RegressResult {
	 get {
	   TRegResultClass result = default(TRegResultClass);
	   result = FRegressResult;
	   return result;
	 }
	}

	/// <summary>
	/// Defaults: intercept on, alpha 0.05, unweighted, manual recalculation. FSolveMethod is not
	/// set here and keeps its enum default.
	/// </summary>
	public TMtxMulLinReg(Component AOwner) : base(AOwner) {
	   FAutoUpdate = false;
	   FAlpha = 0.05;
	   FY = new TVec();
	   FWeights = new TVec();
	   FA = new TMtx();
	   IV = new TMtx();
	   FConstant = true;
	   FUseWeights = false;
	   FRegressStatistics = new TRegStatsClass();
	   FRegressResult = new TRegResultClass ();
	   FDirty = false;
	}
	
	public TMtxMulLinReg(IContainer aContainer)
		: this()
	{
		aContainer.Add(this);
	}
	
	public TMtxMulLinReg()
		: this((Component)null)
	{
		Site = null;
	}
	
	/// <summary>
	/// The Disposed_ guard makes a second call do nothing. Matrices and vectors are freed with
	/// Destroy, while the statistics and result objects use Dispose.
	/// </summary>
	public override void Destroy() {
	  if( ! Disposed_ ) {
	    IV.Destroy();
	    FY.Destroy();
	    FWeights.Destroy();
	    FA.Destroy();
	    FRegressStatistics.Dispose();
	    FRegressResult.Dispose();
	    base.Destroy();
	    Disposed_ = true;
	  }
	}

	/// <summary>If true, any changes to component properties will trigger the Recalc method.</summary>
	[DefaultValue(false),Browsable(true),Description("If true, any changes to component properties will trigger the Recalc method.")]
	public bool AutoUpdate {
	 get {
	   bool result = false;
	   result = FAutoUpdate;
	   return result;
	 }
	 set {
	   SetAutoUpdate(value);
	 }
	}

	/// <summary>Desired significant value for the statistical tests.</summary>
	[Browsable(true),Category("Report"),Description("Desired significant value for the statistical tests."),DefaultValue(0.05)]
	public double Alpha {
	 get {
	   double result = 0.0;
	   result = FAlpha;
	   return result;
	 }
	 set {
	   SetAlpha(value);
	 }
	}

	[Category("Data"),Description("TMtx class holding independant variable values."),Browsable(true)]
	public TMtx A {
	 get {
	   TMtx result = default(TMtx);
	   result = FA;
	   return result;
	 }
	 set {
	   SetA(value);
	 }
	}
	/// <summary>
	/// Returns AllowStreaming() from the base, as stored_Y and stored_Weights do.
	/// </summary>
	public bool stored_A() {
		bool result = false;
		result= AllowStreaming();
		return result;
	}

	/// <summary>Instance of the Zalveria.MtxVec.TVec class holding dependant variable.</summary>
	[Browsable(true),Description("Instance of the Zalveria.MtxVec.TVec class holding dependant variable."),Category("Data")]
	public TVec Y {
	 get {
	   TVec result = default(TVec);
	   result = FY;
	   return result;
	 }
	 set {
	   SetY(value);
	 }
	}
	public bool stored_Y() {
		bool result = false;
		result= AllowStreaming();
		return result;
	}

	/// <summary>Instance of the Zalveria.MtxVec.TVec class holding weights.</summary>
	[Browsable(true),Category("Data"),Description("Instance of the Zalveria.MtxVec.TVec class holding weights.")]
	public TVec Weights {
	 get {
	   TVec result = default(TVec);
	   result = FWeights;
	   return result;
	 }
	 set {
	   SetWeights(value);
	 }
	}
	public bool stored_Weights() {
		bool result = false;
		result= AllowStreaming();
		return result;
	}

	/// <summary>Use intercept term.</summary>
	[Description("Use intercept term."),DefaultValue(true),Category("Data"),Browsable(true)]
	public bool Constant {
	 get {
	   bool result = false;
	   result = FConstant;
	   return result;
	 }
	 set {
	   SetConstant(value);
	 }
	}

	/// <summary>Use weights.</summary>
	[Description("Use weights."),Browsable(true),Category("Data"),DefaultValue(false)]
	public bool UseWeights {
	 get {
	   bool result = false;
	   result = FUseWeights;
	   return result;
	 }
	 set {
	   SetUseWeights(value);
	 }
	}

	/// <summary>Regression equation solve method.</summary>
	[Description("Regression equation solve method."),DefaultValue(TRegSolveMethod.regSolveLQR),Browsable(true),Category("Data")]
	public TRegSolveMethod SolveMethod {
	 get {
	   TRegSolveMethod result = default(TRegSolveMethod);
	   result = FSolveMethod;
	   return result;
	 }
	 set {
	   SetSolveMethod(value);
	 }
	}

} // class TMtxMulLinReg
}
