// Types of the StatTools/Regress units that the first commit uses but did not contain: the ANOVA and
// regression result records, the bodies of TRegStatsClass/TRegResultClass, TMtxHypothesisTest's
// constructors and the StatTools unit class.
using System;
using System.ComponentModel;
using Borland.Delphi;
using JalraVik;
using JalraVik.Units;
using Zalveria.Stats.Units;
namespace Zalveria.Stats {

/// <summary>One-way ANOVA table: 1 = between groups, 2 = within groups.</summary>
[TUnitName("Zalveria.Stats.Regress")]
public struct TANOVA1Result {
	public double SS1, SS2, SSTotal, MS1, MS2, FDist, FCrit;
	public int Deg1, Deg2, DegTotal;
}

/// <summary>Two-way ANOVA table: 1 = rows, 2 = columns, 3 = interaction (NAN without replications), 4 = error.</summary>
[TUnitName("Zalveria.Stats.Regress")]
public struct TANOVA2Result {
	public double SS1, SS2, SS3, SS4, SSTotal, Deg1, Deg2, Deg3, Deg4, DegTotal;
	public double MS1, MS2, MS3, MS4, FDist1, FDist2, FDist3, FCrit1, FCrit2, FCrit3;
}

/// <summary>F test of a regression: dFR regression and dFE error degrees of freedom.</summary>
[TUnitName("Zalveria.Stats.Regress")]
public struct TFStats {
	public int dFR, dFE;
	public double SSE, SSR, F, Signif;
}

/// <summary>Regression statistics filled by Regress.RegressTest.</summary>
[TUnitName("Zalveria.Stats.Regress")]
public struct TRegStats {
	public double SST, SSE, SSR, ResidualVar, R2, AdjustedR2;
	public int dfE, dfT;
	public TFStats FStats;
}

/// <summary>Regression statistics of TMtxMulLinReg.</summary>
public partial class TRegStatsClass {
	internal TRegStats FRegStats;
	public double SST { get { return FRegStats.SST; } }
	public double SSE { get { return FRegStats.SSE; } }
	public double SSR { get { return FRegStats.SSR; } }
	public int dfE { get { return FRegStats.dfE; } }
	public int dfT { get { return FRegStats.dfT; } }
	public double ResidualVar { get { return FRegStats.ResidualVar; } }
	public double R2 { get { return FRegStats.R2; } }
	public double AdjustedR2 { get { return FRegStats.AdjustedR2; } }
	/// <summary>F statistic of the regression and its significance probability.</summary>
	public TFStats FStats { get { return FRegStats.FStats; } }
	public void Dispose() { }
}

/// <summary>Coefficients and their statistics of TMtxMulLinReg.</summary>
public partial class TRegResultClass {
	internal TVec FB = new TVec(), FYCalc = new TVec(), FResiduals = new TVec(), FBStdDev = new TVec();
	internal TVec FBTValue = new TVec(), FBSignif = new TVec(), FBLower = new TVec(), FBUpper = new TVec();
	/// <summary>Regression coefficients (intercept first when Constant).</summary>
	public TVec B { get { return FB; } }
	public TVec YCalc { get { return FYCalc; } }
	public TVec Residuals { get { return FResiduals; } }
	/// <summary>Standard deviations of the coefficients.</summary>
	public TVec BStdDev { get { return FBStdDev; } }
	/// <summary>t statistic of each coefficient and its two-sided significance probability.</summary>
	public TVec BTValue { get { return FBTValue; } }
	public TVec BSignif { get { return FBSignif; } }
	/// <summary>(1-Alpha) confidence interval of each coefficient.</summary>
	public TVec BLower { get { return FBLower; } }
	public TVec BUpper { get { return FBUpper; } }
	/// <summary>
	/// Called after Regress.MulLinRegress has filled B, YCalc and IV = (A'A)^-1: fills the residuals,
	/// the coefficient statistics and RegStats.
	/// </summary>
	public void CalculateRegResults(TVec Y, TMtx IV, TRegStatsClass RegStats, bool Constant, TVec Weights, double Alpha) {
		Regress.RegressTest(Y, FYCalc, IV, out RegStats.FRegStats, FResiduals, FBStdDev, Constant, Weights);
		int n = FB.Length;
		int dfE = RegStats.FRegStats.dfE;
		double tcrit = Probabilities.StudentCDFInv(1 - 0.5 * Alpha, dfE);
		FBTValue.Size(n); FBSignif.Size(n); FBLower.Size(n); FBUpper.Size(n);
		for( int i = 0; i < n; i++ ) {
			FBTValue.Values[i] = FB.Values[i] / FBStdDev.Values[i];
			FBSignif.Values[i] = 2 * (1 - Probabilities.StudentCDF(System.Math.Abs(FBTValue.Values[i]), dfE));
			FBLower.Values[i] = FB.Values[i] - tcrit * FBStdDev.Values[i];
			FBUpper.Values[i] = FB.Values[i] + tcrit * FBStdDev.Values[i];
		}
	}
	public void Dispose() {
		FB.Destroy(); FYCalc.Destroy(); FResiduals.Destroy(); FBStdDev.Destroy();
		FBTValue.Destroy(); FBSignif.Destroy(); FBLower.Destroy(); FBUpper.Destroy();
	}
}

public partial class TMtxHypothesisTest {
	public TMtxHypothesisTest(Component AOwner) : base(AOwner) {
	}
	public TMtxHypothesisTest(IContainer aContainer) : this() {
		aContainer.Add(this);
	}
	public TMtxHypothesisTest() : this((Component)null) {
		Site = null;
	}
}

} // namespace Zalveria.Stats

namespace Zalveria.Stats.Units {
/// <summary>Unit class of StatTools; the component class constructors run it.</summary>
public sealed class StatTools {
}

public sealed partial class Statistics {
	/// <summary>Unit initialisation: the unit has no state to set up.</summary>
	internal static void InitializeUnit() {
	}
}
}
