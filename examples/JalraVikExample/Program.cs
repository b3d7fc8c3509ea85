/*
 * Parses three command-line strings into two vectors and a matrix, then runs the library's vector
 * and matrix operations in one try block. An EMtxVecException from any of them becomes exit code
 * 1, while a wrong argument count or ragged matrix rows give exit code 2 before any computation. A
 * number that cannot be parsed throws a FormatException, which is not caught.
 */
using System;
using System.Globalization;
using JalraVik;

namespace JalraVikExample
{
    /// <summary>
    /// Builds two vectors a and b and a matrix M from the command line, e.g.
    ///   JalraVikExample "1 2 3" "4 5 6" "1 0 0; 0 2 0; 0 0 3"
    /// (numbers separated by spaces or commas, matrix rows by semicolons), and prints the sum
    /// a + b, the means, the dot product a.b and the matrix products M*a and M'*M.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Used for both parsing and formatting, so "1.5" reads and prints the same whatever the
        /// machine's locale.
        /// </summary>
        static readonly CultureInfo ic = CultureInfo.InvariantCulture;

        static double[] Numbers(string s)
        {
            // Empty entries are dropped, so repeated separators such as "1,  2" still give two
            // numbers.
            string[] p = s.Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            return Array.ConvertAll(p, x => double.Parse(x, ic));
        }

        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: JalraVikExample \"a1 a2 ...\" \"b1 b2 ...\" \"m11 m12 ...; m21 m22 ...; ...\"");
                return 2;
            }
            TVec a = new TVec(), b = new TVec(), sum = new TVec(), ma = new TVec();
            a.SetIt(false, Numbers(args[0]));
            b.SetIt(false, Numbers(args[1]));
            string[] rows = args[2].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            TMtx m = new TMtx(), mtm = new TMtx();
            // The first row fixes the column count: "1 0 0; 0 2 0" gives 2 rows and 3 columns.
            m.Size(rows.Length, Numbers(rows[0]).Length);
            for (int i = 0; i < m.Rows; i++)
            {
                double[] r = Numbers(rows[i]);
                // Each row must match the first row's length, so "1 2; 3" stops here with exit
                // code 2.
                if (r.Length != m.Cols) { Console.Error.WriteLine("matrix rows differ in length"); return 2; }
                for (int j = 0; j < m.Cols; j++) m[i, j] = r[j];
            }
            try
            {
                sum.Add(a, b);
                Console.WriteLine("a + b      " + sum.ComplexValues);
                Console.WriteLine(string.Format(ic, "mean       a: {0:G6}  b: {1:G6}  M: {2:G6}", a.Mean(), b.Mean(), m.Mean()));
                Console.WriteLine(string.Format(ic, "a.b        {0:G6}", a.DotProd(b)));
                // M*a is defined only when M has as many columns as a has elements; a 3x3 M and a
                // 3-element a give 3 elements.
                ma.TensorProd(m, a);
                Console.WriteLine("M*a        " + ma.ComplexValues);
                // Transposing the first operand gives M'*M with Cols x Cols entries, so a 2x3 M
                // yields 3x3.
                mtm.Mul(m, m, TMtxOperation.opTrans, TMtxOperation.opNone);
                for (int i = 0; i < mtm.Rows; i++)
                {
                    TVec row = new TVec();
                    // Each row is copied into its own vector for printing, and rows after the
                    // first are indented to line up under the label.
                    row.GetRow(mtm, i);
                    Console.WriteLine((i == 0 ? "M'*M       " : "           ") + row.ComplexValues);
                }
            }
            catch (EMtxVecException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            return 0;
        }
    }
}
