/*
 * Declares the managed entry points and numeric constants for calling native sparse-matrix
 * routines: the AMD fill-reducing ordering, the UMFPACK multifrontal LU solver in a real form
 * (names with di) and a split-complex form (names with zi), plus one PARDISO call from a second
 * native library. A typical caller fills a Control array of UMFPACK_CONTROL doubles through a
 * defaults call and converts triplets to compressed-column form if needed. It then runs symbolic
 * analysis to get an opaque Symbolic handle, runs numeric factorization to get a Numeric handle,
 * and solves as often as needed. Both handles point at native memory and stay valid until passed
 * to the matching free call. Statistics come back in an Info array of UMFPACK_INFO doubles, read
 * through the index constants declared here.
 */
using System;

namespace JalraVik.Units;

/// <summary>
/// Holds only constants and static extern declarations, so it keeps no state of its own; every
/// native object it reaches is held through an IntPtr handle the caller must release. Most arrays
/// are declared [In][Out], and because int[] and double[] are blittable the marshaler pins them for
/// the call, so writes made by native code are visible to the caller when the call returns. Every
/// import uses Cdecl, and the native entry point names end in _Idx, taking an extra int after most
/// arrays.
/// </summary>
public sealed class lapack_umfpack
{
    /// <summary>
    /// Length of the Control array the AMD calls read. Only slots 0 (AMD_DENSE) and 1
    /// (AMD_AGGRESSIVE) have named indices here, so the other three slots have no constant in this
    /// class.
    /// </summary>
    public const byte AMD_CONTROL_SIZE = 5;
    /// <summary>
    /// Length of the AMD Info array. The named indices below run from AMD_STATUS at 0 to AMD_DMAX
    /// at 13, so 20 slots hold all of them with room to spare.
    /// </summary>
    public const byte AMD_INFO_SIZE = 20;
    /// <summary>
    /// Control index of the dense-row multiplier. AMD treats a row of A+A' as dense when it has
    /// more than max(16, Control[AMD_DENSE] * sqrt(n)) entries, removes it from the ordering and
    /// places it last. With the default 10.0 and n = 10000, the cutoff is max(16, 10 * 100) = 1000
    /// entries, while for n = 1 the floor of 16 wins.
    /// </summary>
    public const byte AMD_DENSE = 0;
    /// <summary>
    /// Control index of the aggressive absorption switch; a nonzero value turns it on, and
    /// AMD_DEFAULT_AGGRESSIVE sets 1.
    /// </summary>
    public const byte AMD_AGGRESSIVE = 1;
    public const double AMD_DEFAULT_DENSE = 10.0;
    public const byte AMD_DEFAULT_AGGRESSIVE = 1;
    /// <summary>
    /// Info indices filled by amd_order. Slot 0 repeats the returned status, and slots 1 and 2 echo
    /// the dimension and the entry count of the input. The higher slots describe the pattern and
    /// predict the cost of factoring with the computed order.
    /// </summary>
    public const byte AMD_STATUS = 0;
    public const byte AMD_N = 1;
    public const byte AMD_NZ = 2;
    /// <summary>
    /// Info index of the pattern symmetry, a fraction where 1 means the nonzero pattern of A equals
    /// that of its transpose and 0 means no off-diagonal entry is matched.
    /// </summary>
    public const byte AMD_SYMMETRY = 3;
    /// <summary>
    /// Count of nonzero diagonal entries, and the entry count of A+A', the pattern AMD actually
    /// orders.
    /// </summary>
    public const byte AMD_NZDIAG = 4;
    public const byte AMD_NZ_A_PLUS_AT = 5;
    /// <summary>
    /// Count of rows that AMD_DENSE classed as dense, followed by the memory used in bytes and the
    /// number of times the internal workspace had to be compressed.
    /// </summary>
    public const byte AMD_NDENSE = 6;
    public const byte AMD_MEMORY = 7;
    public const byte AMD_NCMPA = 8;
    /// <summary>
    /// Predicted nonzeros in L below the diagonal, and predicted division and multiply-subtract
    /// counts for an LDL' or LU factorization using the returned permutation.
    /// </summary>
    public const byte AMD_LNZ = 9;
    public const byte AMD_NDIV = 10;
    public const byte AMD_NMULTSUBS_LDL = 11;
    public const byte AMD_NMULTSUBS_LU = 12;
    /// <summary>
    /// Largest predicted column count in L, including the diagonal.
    /// </summary>
    public const byte AMD_DMAX = 13;
    /// <summary>
    /// Return codes of amd_order and amd_valid. AMD_OK_BUT_JUMBLED (1) reports columns with
    /// unsorted or duplicate row indices that could still be handled. The two negative codes are
    /// typed sbyte because byte cannot hold them; they still compare directly with the int that the
    /// imports return.
    /// </summary>
    public const byte AMD_OK = 0;
    public const sbyte AMD_OUT_OF_MEMORY = -1;
    public const sbyte AMD_INVALID = -2;
    public const byte AMD_OK_BUT_JUMBLED = 1;
    /// <summary>
    /// Length the Info array must have. The highest Info index declared below is
    /// UMFPACK_SOLVE_WALLTIME at 86, so 90 slots hold every named entry.
    /// </summary>
    public const byte UMFPACK_INFO = 90;
    /// <summary>
    /// Length of the Control array. The highest named Control index is UMFPACK_AGGRESSIVE at 19,
    /// the last of the 20 slots.
    /// </summary>
    public const byte UMFPACK_CONTROL = 20;
    /// <summary>
    /// Display strings only; nothing in this class parses or checks them.
    /// </summary>
    public const string UMFPACK_VERSION = "UMFPACK V5.1.0 (May 31, 2007)";
    public const string UMFPACK_COPYRIGHT = "UMFPACK:  Copyright (c) 2005-2007 by Timothy A. Davis.  All Rights Reserved.\r\n";
    /// <summary>
    /// Licence text split across three constants for printing in order; each line ends in CR LF.
    /// </summary>
    public const string UMFPACK_LICENSE_PART1 = "\r\nUMFPACK License:\r\n\r\n   UMFPACK is available under alternate licenses,\r\n   contact T. Davis for details.\r\n\r\n   Your use or distribution of UMFPACK or any modified version of\r\n   UMFPACK implies that you agree to this License.\r\n\r\n   This library is free software; you can redistribute it and/or\r\n   modify it under the terms of the GNU Lesser General Public\r\n   License as published by the Free Software Foundation; either\r\n   version 2.1 of the License, or (at your option) any later version\r\n\r\n   This library is distributed in the hope that it will be useful,\r\n   but WITHOUT ANY WARRANTY; without even the implied warranty of\r\n   MERCHANTABILITY or FITNESS FOR A PARTICULAR PURPOSE.  See the GNU\r\n   Lesser General Public License for more details.\r\n\r\n   You should have received a copy of the GNU Lesser General Public\r\n   License along with this library; if not, write to the Free Software\r\n   Foundation, Inc., 51 Franklin St, Fifth Floor, Boston, MA  02110-1301\r\n   USA\r\n";
    public const string UMFPACK_LICENSE_PART2 = "\r\n   Permission is hereby granted to use or copy this program, provided\r\n   that the Copyright, this License, and the Availability of the original\r\n   version is retained on all copies.  User documentation of any code that\r\n   uses UMFPACK or any modified version of UMFPACK code must cite the\r\n   Copyright, this License, the Availability note, and \"Used by permission.\"\r\n";
    public const string UMFPACK_LICENSE_PART3 = "   Permission is hereby granted to use or copy this program under the\r\n   terms of the GNU LGPL, provided that the Copyright, this License,\r\n   and the Availability of the original version is retained on all copies.\r\n   User documentation of any code that uses this code or any modified\r\n   version of this code must cite the Copyright, this License, the\r\n   Availability note, and \\\"Used by permission.\\\" Permission to modify\r\n   the code and to distribute modified code is granted, provided the\r\n   Copyright, this License, and the Availability note are retained,\r\n   and a notice that the code was modified is included.\r\n\r\nAvailability: http://www.cise.ufl.edu/research/sparse/umfpack\r\n\r\n";
    /// <summary>
    /// Info indices written by the symbolic step. Slot 0 holds the status of the most recent call
    /// that wrote this Info array. The row count sits at 1, but the column count UMFPACK_NCOL is
    /// 16, so the two dimensions are not adjacent.
    /// </summary>
    public const byte UMFPACK_STATUS = 0;
    public const byte UMFPACK_NROW = 1;
    public const byte UMFPACK_NCOL = 16;
    public const byte UMFPACK_NZ = 2;
    /// <summary>
    /// Slots 3 to 7 report the byte sizes the native build uses for its memory unit, int, long,
    /// pointer and matrix entry. Every index array here is marshaled as 4-byte int, which the
    /// UMFPACK_SIZE_OF_INT slot lets a caller compare against.
    /// </summary>
    public const byte UMFPACK_SIZE_OF_UNIT = 3;
    public const byte UMFPACK_SIZE_OF_INT = 4;
    public const byte UMFPACK_SIZE_OF_LONG = 5;
    public const byte UMFPACK_SIZE_OF_POINTER = 6;
    public const byte UMFPACK_SIZE_OF_ENTRY = 7;
    /// <summary>
    /// Counts of rows and columns that the analysis classed as dense (thresholds at
    /// Control[UMFPACK_DENSE_ROW] and Control[UMFPACK_DENSE_COL]) or found empty.
    /// </summary>
    public const byte UMFPACK_NDENSE_ROW = 8;
    public const byte UMFPACK_NEMPTY_ROW = 9;
    public const byte UMFPACK_NDENSE_COL = 10;
    public const byte UMFPACK_NEMPTY_COL = 11;
    /// <summary>
    /// Memory figures of the symbolic step: compactions, peak usage and the size of the Symbolic
    /// object, measured in units of the size reported at Info[UMFPACK_SIZE_OF_UNIT].
    /// </summary>
    public const byte UMFPACK_SYMBOLIC_DEFRAG = 12;
    public const byte UMFPACK_SYMBOLIC_PEAK_MEMORY = 13;
    public const byte UMFPACK_SYMBOLIC_SIZE = 14;
    /// <summary>
    /// CPU seconds sit at 15 and wall-clock seconds at 17, with UMFPACK_NCOL between them at 16.
    /// </summary>
    public const byte UMFPACK_SYMBOLIC_TIME = 15;
    public const byte UMFPACK_SYMBOLIC_WALLTIME = 17;
    /// <summary>
    /// The strategy actually chosen, one of the UMFPACK_STRATEGY_* values other than AUTO, and the
    /// ordering method used, one of the UMFPACK_ORDERING_* values.
    /// </summary>
    public const byte UMFPACK_STRATEGY_USED = 18;
    public const byte UMFPACK_ORDERING_USED = 19;
    /// <summary>
    /// Flags for whether the column order is kept fixed during factorization and whether diagonal
    /// pivots are preferred, both derived from the chosen strategy.
    /// </summary>
    public const byte UMFPACK_QFIXED = 31;
    public const byte UMFPACK_DIAG_PREFERRED = 32;
    /// <summary>
    /// Statistics gathered while the symmetric strategy is considered: pattern symmetry, entries of
    /// A+A', diagonal nonzeros, and the flop count, LU entry count, dense row count and maximum
    /// degree predicted for that strategy.
    /// </summary>
    public const byte UMFPACK_PATTERN_SYMMETRY = 33;
    public const byte UMFPACK_NZ_A_PLUS_AT = 34;
    public const byte UMFPACK_NZDIAG = 35;
    public const byte UMFPACK_SYMMETRIC_LUNZ = 36;
    public const byte UMFPACK_SYMMETRIC_FLOPS = 37;
    public const byte UMFPACK_SYMMETRIC_NDENSE = 38;
    public const byte UMFPACK_SYMMETRIC_DMAX = 39;
    /// <summary>
    /// Statistics of the 2-by-2 strategy, which permutes rows to strengthen the diagonal: weak and
    /// unmatched diagonal counts, plus the symmetry, entry count and diagonal nonzeros of the
    /// row-permuted matrix plus its transpose.
    /// </summary>
    public const byte UMFPACK_2BY2_NWEAK = 51;
    public const byte UMFPACK_2BY2_UNMATCHED = 52;
    public const byte UMFPACK_2BY2_PATTERN_SYMMETRY = 53;
    public const byte UMFPACK_2BY2_NZ_PA_PLUS_PAT = 54;
    public const byte UMFPACK_2BY2_NZDIAG = 55;
    /// <summary>
    /// Singleton statistics: how many pivots were found as column or row singletons before the main
    /// factorization, and the size and symmetry of the submatrix left after their removal.
    /// </summary>
    public const byte UMFPACK_COL_SINGLETONS = 56;
    public const byte UMFPACK_ROW_SINGLETONS = 57;
    public const byte UMFPACK_N2 = 58;
    public const byte UMFPACK_S_SYMMETRIC = 59;
    /// <summary>
    /// Estimates made by the symbolic step for a later numeric step. Each actual value written by
    /// the numeric step sits exactly 20 slots higher, for example UMFPACK_LNZ_ESTIMATE at 23 pairs
    /// with UMFPACK_LNZ at 43 and UMFPACK_MAX_FRONT_NCOLS_ESTIMATE at 30 pairs with
    /// UMFPACK_MAX_FRONT_NCOLS at 50.
    /// </summary>
    public const byte UMFPACK_NUMERIC_SIZE_ESTIMATE = 20;
    public const byte UMFPACK_PEAK_MEMORY_ESTIMATE = 21;
    public const byte UMFPACK_FLOPS_ESTIMATE = 22;
    /// <summary>
    /// Estimated entry counts of L and U, which the numeric step later reports at 43 and 44.
    /// </summary>
    public const byte UMFPACK_LNZ_ESTIMATE = 23;
    public const byte UMFPACK_UNZ_ESTIMATE = 24;
    /// <summary>
    /// Estimated sizes of the variable-sized part of native memory at the start, at its peak and at
    /// the end of factorization.
    /// </summary>
    public const byte UMFPACK_VARIABLE_INIT_ESTIMATE = 25;
    public const byte UMFPACK_VARIABLE_PEAK_ESTIMATE = 26;
    public const byte UMFPACK_VARIABLE_FINAL_ESTIMATE = 27;
    /// <summary>
    /// Estimated largest frontal matrix, as an entry count and as its row and column dimensions.
    /// </summary>
    public const byte UMFPACK_MAX_FRONT_SIZE_ESTIMATE = 28;
    public const byte UMFPACK_MAX_FRONT_NROWS_ESTIMATE = 29;
    public const byte UMFPACK_MAX_FRONT_NCOLS_ESTIMATE = 30;
    /// <summary>
    /// Actual values from the numeric step; each one is its _ESTIMATE counterpart's index plus 20,
    /// so comparing the two pairs shows how far the symbolic estimate was off.
    /// </summary>
    public const byte UMFPACK_NUMERIC_SIZE = 40;
    public const byte UMFPACK_PEAK_MEMORY = 41;
    public const byte UMFPACK_FLOPS = 42;
    public const byte UMFPACK_LNZ = 43;
    public const byte UMFPACK_UNZ = 44;
    public const byte UMFPACK_VARIABLE_INIT = 45;
    public const byte UMFPACK_VARIABLE_PEAK = 46;
    public const byte UMFPACK_VARIABLE_FINAL = 47;
    public const byte UMFPACK_MAX_FRONT_SIZE = 48;
    public const byte UMFPACK_MAX_FRONT_NROWS = 49;
    public const byte UMFPACK_MAX_FRONT_NCOLS = 50;
    /// <summary>
    /// Memory events during numeric factorization: compactions, reallocations, and reallocations
    /// that needed a copy to a new block.
    /// </summary>
    public const byte UMFPACK_NUMERIC_DEFRAG = 60;
    public const byte UMFPACK_NUMERIC_REALLOC = 61;
    public const byte UMFPACK_NUMERIC_COSTLY_REALLOC = 62;
    /// <summary>
    /// Entries of the stored pattern after compression and the total LU entries held in the Numeric
    /// object.
    /// </summary>
    public const byte UMFPACK_COMPRESSED_PATTERN = 63;
    public const byte UMFPACK_LU_ENTRIES = 64;
    /// <summary>
    /// CPU seconds of the numeric step; the wall-clock figure is at UMFPACK_NUMERIC_WALLTIME (75).
    /// </summary>
    public const byte UMFPACK_NUMERIC_TIME = 65;
    /// <summary>
    /// Nonzero count on the diagonal of U. A value below the matrix order means the factorization
    /// found a zero pivot, which is reported as UMFPACK_WARNING_singular_matrix.
    /// </summary>
    public const byte UMFPACK_UDIAG_NZ = 66;
    /// <summary>
    /// Reciprocal condition estimate, the smallest absolute diagonal entry of U divided by the
    /// largest (UMFPACK_UMIN over UMFPACK_UMAX). Diagonal magnitudes of 0.5 and 50 give 0.5 / 50 =
    /// 0.01; a zero pivot gives 0.
    /// </summary>
    public const byte UMFPACK_RCOND = 67;
    /// <summary>
    /// The UMFPACK_SCALE_* mode that was applied, followed by the smallest and largest row scale
    /// factors used.
    /// </summary>
    public const byte UMFPACK_WAS_SCALED = 68;
    public const byte UMFPACK_RSMIN = 69;
    public const byte UMFPACK_RSMAX = 70;
    /// <summary>
    /// Smallest and largest absolute values on the diagonal of U, the two terms of UMFPACK_RCOND.
    /// </summary>
    public const byte UMFPACK_UMIN = 71;
    public const byte UMFPACK_UMAX = 72;
    /// <summary>
    /// The initial memory fraction actually used and the count of forced updates of frontal
    /// matrices.
    /// </summary>
    public const byte UMFPACK_ALLOC_INIT_USED = 73;
    public const byte UMFPACK_FORCED_UPDATES = 74;
    /// <summary>
    /// Wall-clock seconds of the numeric step.
    /// </summary>
    public const byte UMFPACK_NUMERIC_WALLTIME = 75;
    /// <summary>
    /// Count of pivots taken off the diagonal, which matters when the symmetric or 2-by-2 strategy
    /// prefers diagonal pivots.
    /// </summary>
    public const byte UMFPACK_NOFF_DIAG = 76;
    /// <summary>
    /// Entry counts of L and U before any dropping, and how many entries were dropped under
    /// Control[UMFPACK_DROPTOL].
    /// </summary>
    public const byte UMFPACK_ALL_LNZ = 77;
    public const byte UMFPACK_ALL_UNZ = 78;
    public const byte UMFPACK_NZDROPPED = 79;
    /// <summary>
    /// Written by the solve calls: how many iterative refinement steps were taken and attempted,
    /// capped by Control[UMFPACK_IRSTEP].
    /// </summary>
    public const byte UMFPACK_IR_TAKEN = 80;
    public const byte UMFPACK_IR_ATTEMPTED = 81;
    /// <summary>
    /// Two backward-error measures from the last refinement step of a solve.
    /// </summary>
    public const byte UMFPACK_OMEGA1 = 82;
    public const byte UMFPACK_OMEGA2 = 83;
    /// <summary>
    /// Flop count, CPU seconds and wall-clock seconds of the last solve.
    /// </summary>
    public const byte UMFPACK_SOLVE_FLOPS = 84;
    public const byte UMFPACK_SOLVE_TIME = 85;
    public const byte UMFPACK_SOLVE_WALLTIME = 86;
    /// <summary>
    /// Values reported at Info[UMFPACK_ORDERING_USED]. GIVEN (2) appears when the caller supplied
    /// the column order through a qsymbolic call.
    /// </summary>
    public const byte UMFPACK_ORDERING_COLAMD = 0;
    public const byte UMFPACK_ORDERING_AMD = 1;
    public const byte UMFPACK_ORDERING_GIVEN = 2;
    /// <summary>
    /// Control indices, which are separate from the Info indices above: UMFPACK_DENSE_ROW is 1 here
    /// while UMFPACK_NROW is 1 in Info. UMFPACK_PRL sets the print level read by every report call.
    /// </summary>
    public const byte UMFPACK_PRL = 0;
    /// <summary>
    /// Relative thresholds at which a row or column is classed as dense during analysis; the
    /// defaults are 0.2 each. The resulting counts appear at Info[UMFPACK_NDENSE_ROW] and
    /// Info[UMFPACK_NDENSE_COL].
    /// </summary>
    public const byte UMFPACK_DENSE_ROW = 1;
    public const byte UMFPACK_DENSE_COL = 2;
    /// <summary>
    /// Block size for dense matrix kernels inside frontal matrices; the default is 32.
    /// </summary>
    public const byte UMFPACK_BLOCK_SIZE = 4;
    /// <summary>
    /// Control index whose value is one of the UMFPACK_STRATEGY_* constants; the default 0 is AUTO,
    /// and the resolved choice is reported at Info[UMFPACK_STRATEGY_USED].
    /// </summary>
    public const byte UMFPACK_STRATEGY = 5;
    /// <summary>
    /// Tolerance used by the 2-by-2 strategy when judging diagonal entries, with a default of 0.01.
    /// </summary>
    public const byte UMFPACK_2BY2_TOLERANCE = 12;
    /// <summary>
    /// Column order switch: a positive value keeps the analysed column order fixed, a negative
    /// value lets it change, and the default 0 leaves the choice to the strategy.
    /// </summary>
    public const byte UMFPACK_FIXQ = 13;
    /// <summary>
    /// Forwarded to AMD when UMFPACK orders with it, with the same meaning as AMD_DENSE and
    /// AMD_AGGRESSIVE; the defaults 10.0 and 1 match the AMD ones.
    /// </summary>
    public const byte UMFPACK_AMD_DENSE = 14;
    public const byte UMFPACK_AGGRESSIVE = 19;
    /// <summary>
    /// Threshold partial pivoting: an entry may be chosen as pivot if its magnitude is at least
    /// this fraction of the largest magnitude in its column. With the default 0.1 and a column
    /// maximum of 5.0, any entry of magnitude 0.5 or more qualifies.
    /// </summary>
    public const byte UMFPACK_PIVOT_TOLERANCE = 3;
    /// <summary>
    /// Initial native memory for the numeric step as a fraction of the symbolic estimate (default
    /// 0.7); UMFPACK_FRONT_ALLOC_INIT (17) is the matching fraction for the frontal matrix
    /// workspace (default 0.5).
    /// </summary>
    public const byte UMFPACK_ALLOC_INIT = 6;
    /// <summary>
    /// Pivot threshold used when diagonal pivots are preferred. With the default 0.001 and a column
    /// maximum of 200, the diagonal entry is kept if its magnitude is at least 0.2.
    /// </summary>
    public const byte UMFPACK_SYM_PIVOT_TOLERANCE = 15;
    /// <summary>
    /// Control index whose value is one of the UMFPACK_SCALE_* modes; the default is SUM.
    /// </summary>
    public const byte UMFPACK_SCALE = 16;
    public const byte UMFPACK_FRONT_ALLOC_INIT = 17;
    /// <summary>
    /// Entries whose magnitude is at most this value may be dropped from L and U; the count dropped
    /// appears at Info[UMFPACK_NZDROPPED].
    /// </summary>
    public const byte UMFPACK_DROPTOL = 18;
    /// <summary>
    /// Maximum number of iterative refinement steps a solve may take; the default is 2. Refinement
    /// applies only to the systems UMFPACK_A, UMFPACK_At and UMFPACK_Aat.
    /// </summary>
    public const byte UMFPACK_IRSTEP = 7;
    /// <summary>
    /// Slots 8 to 11 are written by the defaults calls to describe how the native library was
    /// built; callers read them and do not set them.
    /// </summary>
    public const byte UMFPACK_COMPILED_WITH_BLAS = 8;
    public const byte UMFPACK_COMPILED_FOR_MATLAB = 9;
    public const byte UMFPACK_COMPILED_WITH_GETRUSAGE = 10;
    public const byte UMFPACK_COMPILED_IN_DEBUG_MODE = 11;
    /// <summary>
    /// Values for Control[UMFPACK_STRATEGY]. AUTO lets the analysis choose among the other three
    /// based on the matrix pattern.
    /// </summary>
    public const byte UMFPACK_STRATEGY_AUTO = 0;
    public const byte UMFPACK_STRATEGY_UNSYMMETRIC = 1;
    public const byte UMFPACK_STRATEGY_2BY2 = 2;
    public const byte UMFPACK_STRATEGY_SYMMETRIC = 3;
    /// <summary>
    /// Values for Control[UMFPACK_SCALE]. SUM divides each row by the sum of its absolute values,
    /// and MAX divides it by its largest absolute value. For a row [2, -3, 5], SUM uses 10 and MAX
    /// uses 5.
    /// </summary>
    public const byte UMFPACK_SCALE_NONE = 0;
    public const byte UMFPACK_SCALE_SUM = 1;
    public const byte UMFPACK_SCALE_MAX = 2;
    /// <summary>
    /// Named defaults for the matching Control slots. Each one pairs with the Control index of the
    /// same suffix, for example UMFPACK_DEFAULT_PIVOT_TOLERANCE with UMFPACK_PIVOT_TOLERANCE at
    /// slot 3.
    /// </summary>
    public const byte UMFPACK_DEFAULT_PRL = 1;
    public const double UMFPACK_DEFAULT_DENSE_ROW = 0.2;
    public const double UMFPACK_DEFAULT_DENSE_COL = 0.2;
    public const double UMFPACK_DEFAULT_PIVOT_TOLERANCE = 0.1;
    public const double UMFPACK_DEFAULT_2BY2_TOLERANCE = 0.01;
    public const double UMFPACK_DEFAULT_SYM_PIVOT_TOLERANCE = 0.001;
    public const byte UMFPACK_DEFAULT_BLOCK_SIZE = 32;
    public const double UMFPACK_DEFAULT_ALLOC_INIT = 0.7;
    public const double UMFPACK_DEFAULT_FRONT_ALLOC_INIT = 0.5;
    /// <summary>
    /// Defaults for refinement steps (2), scaling mode (SUM) and strategy (AUTO).
    /// </summary>
    public const byte UMFPACK_DEFAULT_IRSTEP = 2;
    public const byte UMFPACK_DEFAULT_SCALE = 1;
    public const byte UMFPACK_DEFAULT_STRATEGY = 0;
    /// <summary>
    /// Defaults for the AMD dense multiplier, the fixed column order switch (0, leave to strategy),
    /// aggressive absorption (on) and drop tolerance (0).
    /// </summary>
    public const double UMFPACK_DEFAULT_AMD_DENSE = 10.0;
    public const byte UMFPACK_DEFAULT_FIXQ = 0;
    public const byte UMFPACK_DEFAULT_AGGRESSIVE = 1;
    public const byte UMFPACK_DEFAULT_DROPTOL = 0;
    /// <summary>
    /// Status codes returned by most UMFPACK calls and stored at Info[UMFPACK_STATUS]. Positive
    /// codes are warnings: for a singular matrix the Numeric handle is still produced, but a solve
    /// with it divides by the zero pivot.
    /// </summary>
    public const byte UMFPACK_OK = 0;
    public const byte UMFPACK_WARNING_singular_matrix = 1;
    /// <summary>
    /// Returned by the determinant calls when no exponent array is given and the value is too small
    /// or too large to fit in a double.
    /// </summary>
    public const byte UMFPACK_WARNING_determinant_underflow = 2;
    public const byte UMFPACK_WARNING_determinant_overflow = 3;
    /// <summary>
    /// Negative codes mean the call failed; its output handles and arrays should not be used.
    /// </summary>
    public const sbyte UMFPACK_ERROR_out_of_memory = -1;
    /// <summary>
    /// Returned when a handle passed in does not point to a valid object of the expected kind, for
    /// example a freed handle or IntPtr.Zero.
    /// </summary>
    public const sbyte UMFPACK_ERROR_invalid_Numeric_object = -3;
    public const sbyte UMFPACK_ERROR_invalid_Symbolic_object = -4;
    /// <summary>
    /// Returned when a required array argument is null, or when a dimension is zero or negative.
    /// </summary>
    public const sbyte UMFPACK_ERROR_argument_missing = -5;
    public const sbyte UMFPACK_ERROR_n_nonpositive = -6;
    /// <summary>
    /// Shares the value -8 with UMFPACK_ERROR_jumbled_matrix, so a C# switch over status values
    /// cannot list both as separate case labels.
    /// </summary>
    public const sbyte UMFPACK_ERROR_invalid_matrix = -8;
    /// <summary>
    /// Returned by a numeric call when the matrix pattern differs from the one its Symbolic handle
    /// was analysed from.
    /// </summary>
    public const sbyte UMFPACK_ERROR_different_pattern = -11;
    /// <summary>
    /// Returned by a solve call whose sys argument is outside UMFPACK_A through UMFPACK_Uat, or
    /// whose system does not suit the matrix shape.
    /// </summary>
    public const sbyte UMFPACK_ERROR_invalid_system = -13;
    /// <summary>
    /// Returned when an array meant to be a permutation, such as Qinit, is not a permutation of 0
    /// to n-1.
    /// </summary>
    public const sbyte UMFPACK_ERROR_invalid_permutation = -15;
    /// <summary>
    /// Typed short because -911 lies outside the sbyte range of -128 to 127.
    /// </summary>
    public const short UMFPACK_ERROR_internal_error = -911;
    /// <summary>
    /// Returned by the save and load calls when the file cannot be opened, read or written.
    /// </summary>
    public const sbyte UMFPACK_ERROR_file_IO = -17;
    /// <summary>
    /// Input checks on matrix arguments. The triplet count must not be negative, Ap[0] must be 0,
    /// column lengths Ap[j+1] - Ap[j] must not be negative, and row indices must lie in 0 to
    /// n_row-1.
    /// </summary>
    public const sbyte UMFPACK_ERROR_nz_negative = -7;
    public const sbyte UMFPACK_ERROR_jumbled_matrix = -8;
    public const sbyte UMFPACK_ERROR_Ap0_nonzero = -9;
    public const sbyte UMFPACK_ERROR_row_index_out_of_bounds = -10;
    public const sbyte UMFPACK_ERROR_col_length_negative = -12;
    /// <summary>
    /// Returned for a triplet whose row or column index lies outside the stated dimensions.
    /// </summary>
    public const sbyte UMFPACK_ERROR_invalid_triplet = -14;
    /// <summary>
    /// Returned when the sizes involved overflow the native index or memory limits.
    /// </summary>
    public const sbyte UMFPACK_ERROR_problem_too_large = -16;
    /// <summary>
    /// Values for the sys argument of the solve calls. UMFPACK_A solves Ax=b, UMFPACK_At solves
    /// with the conjugate transpose and UMFPACK_Aat with the plain transpose; for real matrices the
    /// last two coincide. Only these three accept iterative refinement.
    /// </summary>
    public const byte UMFPACK_A = 0;
    public const byte UMFPACK_At = 1;
    public const byte UMFPACK_Aat = 2;
    /// <summary>
    /// The remaining systems solve with a single permuted factor, with Pt_L meaning P'Lx=b and U_Qt
    /// meaning UQ'x=b. Names ending in at use the plain transpose instead of the conjugate
    /// transpose.
    /// </summary>
    public const byte UMFPACK_Pt_L = 3;
    public const byte UMFPACK_L = 4;
    public const byte UMFPACK_Lt_P = 5;
    public const byte UMFPACK_Lat_P = 6;
    public const byte UMFPACK_Lt = 7;
    public const byte UMFPACK_Lat = 8;
    public const byte UMFPACK_U_Qt = 9;
    public const byte UMFPACK_U = 10;
    public const byte UMFPACK_Q_Ut = 11;
    public const byte UMFPACK_Q_Uat = 12;
    public const byte UMFPACK_Ut = 13;
    public const byte UMFPACK_Uat = 14;
    /// <summary>
    /// Imported from the second native library, unlike every other entry here. pt holds the
    /// solver's internal handle storage: zero it before the first call and pass the same array
    /// unchanged to every later phase, including the final release phase. phase picks analysis,
    /// factorization, solve or release, and mtype gives the matrix type. ia and ja describe the
    /// matrix in compressed-row form, and error receives the status.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.lapack4d.dll", EntryPoint = "PARDISO_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int pardiso([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] pt, ref int maxfct, ref int mnum, ref int mtype, ref int phase, ref int n, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] a, int aIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] ia, int iaIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] ja, int jaIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] perm, int permIndex, ref int nrhs, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] iparm, int iparmIndex, ref int msglvl, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] b, int bIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] x, int xIndex, ref int error);
    /// <summary>
    /// Computes a fill-reducing permutation P of length n for the pattern of A+A'. Ap holds n+1
    /// column pointers and Ai holds the row indices. Control may be null to use defaults, and
    /// otherwise holds AMD_CONTROL_SIZE doubles; Info, when given, needs AMD_INFO_SIZE. Unlike most
    /// entries it takes no index arguments. For n=3 with all diagonals plus (0,2) and (2,0):
    /// Ap=[0,2,3,5], Ai=[0,2,1,0,2]. Returns one of the AMD_* codes.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "amd_order_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int amd_order(int n, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] P, double[] Control, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info);
    /// <summary>
    /// Checks that Ap and Ai form a compressed-column matrix: Ap[0] is 0, column lengths are not
    /// negative, and row indices are in range. It returns AMD_OK if every column is sorted without
    /// duplicates, AMD_OK_BUT_JUMBLED if not, and AMD_INVALID for a broken structure. Only Ai has
    /// an index argument.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "amd_valid_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int amd_valid(int n_row, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex);
    /// <summary>
    /// Low-level ordering kernel, which overwrites every array passed in. Iw holds the graph in its
    /// first pfree slots, and the space from pfree up to iwlen is working room. Less room leads to
    /// more internal compressions, counted at Info[AMD_NCMPA]. The other arrays each need n
    /// entries.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "amd_2_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void amd_2(int n, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Pe, int PeIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Iw, int IwIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Len, int LenIndex, int iwlen, int pfree, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Nv, int NvIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Next, int NextIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Last, int LastIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Head, int HeadIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Elen, int ElenIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Degree, int DegreeIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] W, int WIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex);
    /// <summary>
    /// Writes the default values, 10.0 and 1, into the Control slots AMD_DENSE and AMD_AGGRESSIVE.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "amd_defaults_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void amd_defaults([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Prints the given Control settings; amd_info below prints an Info array filled by amd_order.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "amd_control_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void amd_control([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "amd_info_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void amd_info([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex);
    /// <summary>
    /// Registers the delegate that native code calls for its printed output. Keep a reference to
    /// the delegate for as long as native code may call it, because the garbage collector cannot
    /// see the native copy, and a collected delegate makes the next native call fail.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "set_printf_callback", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void set_printf_callback(TPrintfCallback cb);
    /// <summary>
    /// Takes no arguments and returns nothing.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "test_printf_callback", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void test_printf_callback();
    /// <summary>
    /// Analyses the pattern of an n_row-by-n_col compressed-column matrix and writes a new Symbolic
    /// handle. Ap needs n_col+1 entries with Ap[n_col] equal to the entry count, and Ai holds the
    /// row indices. Ax may be null, because values only steer some strategy choices. On failure the
    /// handle is set to null and the status is also stored at Info[UMFPACK_STATUS].
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_symbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_symbolic(int n_row, int n_col, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, ref IntPtr Symbolic, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex);
    /// <summary>
    /// Split-complex version of the symbolic step: Ax holds the real parts and Az the imaginary
    /// parts of the same entries.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_symbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_symbolic(int n_row, int n_col, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Az, int AzIndex, ref IntPtr Symbolic, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex);
    /// <summary>
    /// Factorizes the matrix values using a Symbolic handle built from the same pattern and writes
    /// a new Numeric handle. The Symbolic handle is read but not consumed, so one analysis can
    /// serve many factorizations of matrices with equal patterns. A changed pattern gives
    /// UMFPACK_ERROR_different_pattern.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_numeric_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_numeric([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, IntPtr Symbolic, ref IntPtr Numeric, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex);
    /// <summary>
    /// Split-complex numeric step, with real parts in Ax and imaginary parts in Az.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_numeric_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_numeric([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Az, int AzIndex, IntPtr Symbolic, ref IntPtr Numeric, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex);
    /// <summary>
    /// Solves the system chosen by sys using only the Numeric handle; the Symbolic handle is not
    /// needed here. X receives the solution and B is read. Ap, Ai and Ax are used for iterative
    /// refinement when sys is UMFPACK_A, At or Aat. Workspace is allocated inside each call, unlike
    /// the wsolve form.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_solve_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_solve(int sys, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] X, int XIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] B, int BIndex, IntPtr Numeric, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex);
    /// <summary>
    /// Split-complex solve: solution parts go to Xx and Xz, and right-hand side parts are read from
    /// Bx and Bz.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_solve_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_solve(int sys, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Az, int AzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Xx, int XxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Xz, int XzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Bx, int BxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Bz, int BzIndex, IntPtr Numeric, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex);
    /// <summary>
    /// Releases a Symbolic handle. The handle is passed by reference so native code can reset the
    /// caller's variable; call this once per handle produced by a symbolic, qsymbolic or load call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_free_symbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_di_free_symbolic(ref IntPtr Symbolic);
    /// <summary>
    /// Complex counterpart; give each handle to the free call of the same di or zi family that
    /// created it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_free_symbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_zi_free_symbolic(ref IntPtr Symbolic);
    /// <summary>
    /// Releases a Numeric handle through the caller's variable. Numeric and Symbolic handles are
    /// freed independently of each other, in either order.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_free_numeric_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_di_free_numeric(ref IntPtr Numeric);
    /// <summary>
    /// Complex counterpart for Numeric handles from the zi calls.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_free_numeric_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_zi_free_numeric(ref IntPtr Numeric);
    /// <summary>
    /// Fills the Control array with defaults, including the read-only build flags at slots 8 to 11.
    /// The array needs UMFPACK_CONTROL slots.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_defaults_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_di_defaults([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Complex counterpart of the defaults call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_defaults_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_zi_defaults([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Symbolic analysis with a caller-chosen column order. Qinit must be a permutation of the
    /// n_col columns, otherwise the call returns UMFPACK_ERROR_invalid_permutation.
    /// Info[UMFPACK_ORDERING_USED] then reports UMFPACK_ORDERING_GIVEN.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_qsymbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_qsymbolic(int n_row, int n_col, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Qinit, int QinitIndex, ref IntPtr Symbolic, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex);
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_qsymbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_qsymbolic(int n_row, int n_col, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Az, int AzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Qinit, int QinitIndex, ref IntPtr Symbolic, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex);
    /// <summary>
    /// Same as umfpack_di_solve but uses caller-owned workspace, so repeated solves skip
    /// allocation. Wi needs n ints. W needs 5n doubles when refinement can run (IRSTEP above 0 and
    /// sys is A, At or Aat) and n otherwise; for n = 1000 with refinement that is 5000.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_wsolve_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_wsolve(int sys, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] X, int XIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] B, int BIndex, IntPtr Numeric, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Wi, int WiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] W, int WIndex);
    /// <summary>
    /// Split-complex form with the same workspace rule, except W needs 10n doubles when refinement
    /// can run and 4n otherwise.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_wsolve_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_wsolve(int sys, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Az, int AzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Xx, int XxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Xz, int XzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Bx, int BxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Bz, int BzIndex, IntPtr Numeric, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Wi, int WiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] W, int WIndex);
    /// <summary>
    /// Converts nz triplets (Ti, Tj, Tx) into compressed-column arrays, summing duplicates.
    /// Triplets (2,3,1.5) and (2,3,0.5) become one entry 2.0 in column 3. Ap needs n_col+1 entries,
    /// and Ai and Ax need up to nz. Tx and Ax may be null for a pattern-only conversion. Map, if
    /// given, receives for each triplet the position of the entry it went to.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_triplet_to_col_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_triplet_to_col(int n_row, int n_col, int nz, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ti, int TiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Tj, int TjIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Tx, int TxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Map, int MapIndex);
    /// <summary>
    /// Split-complex conversion, with Tz and Az carrying the imaginary parts.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_triplet_to_col_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_triplet_to_col(int n_row, int n_col, int nz, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ti, int TiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Tj, int TjIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Tx, int TxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Tz, int TzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Az, int AzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Map, int MapIndex);
    /// <summary>
    /// Expands the column pointers into one column index per entry, the reverse of the column
    /// grouping. Ap = [0,2,3] gives Tj = [0,0,1], because column 0 owns entries 0 and 1 and column
    /// 1 owns entry 2. Row indices and values need no conversion, so Ai and Ax serve directly as Ti
    /// and Tx.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_col_to_triplet_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_col_to_triplet(int n_col, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Tj, int TjIndex);
    /// <summary>
    /// Pattern-only like the real version, so no imaginary array is needed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_col_to_triplet_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_col_to_triplet(int n_col, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Tj, int TjIndex);
    /// <summary>
    /// Forms R = (PAQ)' in compressed-column form, an n_col-by-n_row matrix, so Rp needs n_row+1
    /// entries. P and Q may be null for identity permutations, and Ax and Rx may be null to
    /// transpose only the pattern.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_transpose_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_transpose(int n_row, int n_col, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] P, int PIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Q, int QIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Rp, int RpIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ri, int RiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Rx, int RxIndex);
    /// <summary>
    /// Split-complex transpose. A nonzero do_conjugate negates the imaginary parts, giving the
    /// conjugate transpose instead of the plain one.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_transpose_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_transpose(int n_row, int n_col, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Az, int AzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] P, int PIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Q, int QIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Rp, int RpIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ri, int RiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Rx, int RxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Rz, int RzIndex, int do_conjugate);
    /// <summary>
    /// Applies the row scaling stored in the Numeric handle to B, writing X = B, X = R*B or X = R\B
    /// according to how the factorization scaled the matrix.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_scale_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_scale([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] X, int XIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] B, int BIndex, IntPtr Numeric);
    /// <summary>
    /// Split-complex scaling, with real and imaginary parts in separate arrays.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_scale_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_scale([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Xx, int XxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Xz, int XzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Bx, int BxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Bz, int BzIndex, IntPtr Numeric);
    /// <summary>
    /// Reports the sizes needed to extract the factors: lnz and unz count L and U entries including
    /// the diagonal, plus the dimensions and the count of nonzero diagonal entries of U. Call it
    /// before get_numeric to size that call's arrays.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_get_lunz_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_get_lunz(ref int lnz, ref int unz, ref int n_row, ref int n_col, ref int nz_udiag, IntPtr Numeric);
    /// <summary>
    /// Complex counterpart; the counts are the same kind and size the split arrays of the zi
    /// get_numeric call.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_get_lunz_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_get_lunz(ref int lnz, ref int unz, ref int n_row, ref int n_col, ref int nz_udiag, IntPtr Numeric);
    /// <summary>
    /// Copies the factors out of a Numeric handle. L comes in row form (Lp of n_row+1, Lj and Lx of
    /// lnz) and U in column form (Up of n_col+1, Ui and Ux of unz). P, Q and Rs take n_row, n_col
    /// and n_row entries, and Dx takes min(n_row, n_col). A nonzero do_recip means row i was
    /// multiplied by Rs[i], otherwise divided by it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_get_numeric_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_get_numeric([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Lp, int LpIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Lj, int LjIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Lx, int LxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Up, int UpIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ui, int UiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ux, int UxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] P, int PIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Q, int QIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Dx, int DxIndex, ref int do_recip, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Rs, int RsIndex, IntPtr Numeric);
    /// <summary>
    /// Split-complex extraction, with imaginary parts in Lz, Uz and Dz.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_get_numeric_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_get_numeric([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Lp, int LpIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Lj, int LjIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Lx, int LxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Lz, int LzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Up, int UpIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ui, int UiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ux, int UxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Uz, int UzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] P, int PIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Q, int QIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Dx, int DxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Dz, int DzIndex, ref int do_recip, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Rs, int RsIndex, IntPtr Numeric);
    /// <summary>
    /// Copies the analysis out of a Symbolic handle: dimensions, the singleton count n1, the entry
    /// count, and the numbers of fronts and chains. The arrays, allocated by the caller, receive
    /// the permutations and the front and chain structure.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_get_symbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_get_symbolic(ref int n_row, ref int n_col, ref int n1, ref int nz, ref int nfr, ref int nchains, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] P, int PIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Q, int QIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Front_npivcol, int Front_npivcolIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Front_parent, int Front_parentIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Front_1strow, int Front_1strowIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Front_leftmostdesc, int Front_leftmostdescIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Chain_start, int Chain_startIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Chain_maxrows, int Chain_maxrowsIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Chain_maxcols, int Chain_maxcolsIndex, IntPtr Symbolic);
    /// <summary>
    /// Complex counterpart of the Symbolic extraction.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_get_symbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_get_symbolic(ref int n_row, ref int n_col, ref int n1, ref int nz, ref int nfr, ref int nchains, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] P, int PIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Q, int QIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Front_npivcol, int Front_npivcolIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Front_parent, int Front_parentIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Front_1strow, int Front_1strowIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Front_leftmostdesc, int Front_leftmostdescIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Chain_start, int Chain_startIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Chain_maxrows, int Chain_maxrowsIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Chain_maxcols, int Chain_maxcolsIndex, IntPtr Symbolic);
    /// <summary>
    /// Writes a Numeric object to a file. filename is an unmanaged pointer to a null-terminated
    /// character string, which the caller allocates (for example with Marshal.StringToHGlobalAnsi)
    /// and frees after the call. Failure returns UMFPACK_ERROR_file_IO.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_save_numeric_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_save_numeric(IntPtr Numeric, IntPtr filename);
    /// <summary>
    /// Complex counterpart of the Numeric save.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_save_numeric_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_save_numeric(IntPtr Numeric, IntPtr filename);
    /// <summary>
    /// Reads a Numeric object from a file into a new handle written through the reference. That
    /// handle must later go to the matching free call, and filename follows the same
    /// unmanaged-string rule as the save calls.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_load_numeric_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_load_numeric(ref IntPtr Numeric, IntPtr filename);
    /// <summary>
    /// Complex counterpart of the Numeric load.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_load_numeric_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_load_numeric(ref IntPtr Numeric, IntPtr filename);
    /// <summary>
    /// Writes a Symbolic object to a file, with the same filename handling and error code as the
    /// Numeric save.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_save_symbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_save_symbolic(IntPtr Symbolic, IntPtr filename);
    /// <summary>
    /// Complex counterpart of the Symbolic save.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_save_symbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_save_symbolic(IntPtr Symbolic, IntPtr filename);
    /// <summary>
    /// Reads a Symbolic object into a new handle, which the caller owns and must free.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_load_symbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_load_symbolic(ref IntPtr Symbolic, IntPtr filename);
    /// <summary>
    /// Complex counterpart of the Symbolic load.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_load_symbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_load_symbolic(ref IntPtr Symbolic, IntPtr filename);
    /// <summary>
    /// Computes the determinant from a Numeric handle as Mx * 10^Ex, so Mx = 2.5 with Ex = 3 means
    /// 2500. With a null Ex the whole value goes into Mx, and a result too large or too small gives
    /// warning 3 or 2. A singular factorization gives warning 1. User_Info is optional.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_get_determinant_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_get_determinant([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Mx, int MxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ex, int ExIndex, IntPtr NumericHandle, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] User_Info, int User_InfoIndex);
    /// <summary>
    /// Complex determinant, with the real part of the mantissa in Mx and the imaginary part in Mz,
    /// both sharing one base-10 exponent Ex.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_get_determinant_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_get_determinant([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Mx, int MxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Mz, int MzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ex, int ExIndex, IntPtr NumericHandle, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] User_Info, int User_InfoIndex);
    /// <summary>
    /// Prints a message for a status code at the level set in Control[UMFPACK_PRL].
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_report_status_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_di_report_status([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, int status);
    /// <summary>
    /// Complex counterpart of the status report.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_report_status_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_zi_report_status([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, int status);
    /// <summary>
    /// Prints the contents of an Info array at the print level set in Control.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_report_info_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_di_report_info([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex);
    /// <summary>
    /// Complex counterpart of the Info report.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_report_info_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_zi_report_info([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Info, int InfoIndex);
    /// <summary>
    /// Prints the settings held in a Control array.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_report_control_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_di_report_control([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Complex counterpart of the Control report.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_report_control_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_zi_report_control([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Checks and prints a compressed matrix. A nonzero col_form reads Ap as n_col+1 column
    /// pointers; zero reads it as n_row+1 row pointers. The returned status reports whether the
    /// structure is valid.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_report_matrix_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_report_matrix(int n_row, int n_col, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, int col_form, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Complex counterpart, printing imaginary parts from Az.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_report_matrix_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_report_matrix(int n_row, int n_col, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ap, int ApIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ai, int AiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Ax, int AxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Az, int AzIndex, int col_form, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Checks and prints nz triplets, returning an error status for an index outside the stated
    /// dimensions.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_report_triplet_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_report_triplet(int n_row, int n_col, int nz, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ti, int TiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Tj, int TjIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Tx, int TxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Complex counterpart, printing imaginary parts from Tz.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_report_triplet_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_report_triplet(int n_row, int n_col, int nz, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Ti, int TiIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Tj, int TjIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Tx, int TxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Tz, int TzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Prints the first n entries of X.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_report_vector_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_report_vector(int n, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] X, int XIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Complex counterpart of the vector print, with imaginary parts from Xz.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_report_vector_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_report_vector(int n, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Xx, int XxIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Xz, int XzIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Checks and prints a Symbolic object, returning UMFPACK_ERROR_invalid_Symbolic_object for a
    /// handle that does not hold one.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_report_symbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_report_symbolic(IntPtr Symbolic, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Complex counterpart of the Symbolic report.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_report_symbolic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_report_symbolic(IntPtr Symbolic, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Checks and prints a Numeric object, returning UMFPACK_ERROR_invalid_Numeric_object for a bad
    /// handle.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_report_numeric_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_report_numeric(IntPtr Numeric, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Complex counterpart of the Numeric report.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_report_numeric_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_report_numeric(IntPtr Numeric, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Checks that Perm holds each of 0 to np-1 exactly once and prints it. If not, it returns
    /// UMFPACK_ERROR_invalid_permutation.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_di_report_perm_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_di_report_perm(int np, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Perm, int PermIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Complex counterpart of the permutation check.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_zi_report_perm_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int umfpack_zi_report_perm(int np, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] int[] Perm, int PermIndex, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] Control, int ControlIndex);
    /// <summary>
    /// Starts a timer by storing the current wall-clock and CPU time in the first two entries of
    /// stats.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_tic_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_tic([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] stats, int statsIndex);
    /// <summary>
    /// Replaces the two entries written by umfpack_tic with the elapsed wall-clock and CPU seconds.
    /// It needs that earlier call on the same array, and calling it twice after one umfpack_tic
    /// does not give a valid second interval.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MtxVec.sparse4d.dll", EntryPoint = "umfpack_toc_Idx", CharSet = System.Runtime.InteropServices.CharSet.Auto, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void umfpack_toc([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] double[] stats, int statsIndex);
}
