/*
 * Reads every number in a file, copies them into a vector and prints the count, range, mean,
 * median, quartiles and a normal fit with confidence intervals. All three percentiles use
 * pctMethodNPlus, so the median and quartiles come from one method. Library errors
 * (EMtxVecException) give exit code 1 and a wrong argument count gives exit code 2. A number that
 * cannot be parsed throws, and that exception is not caught.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using JalraVik;
using Zalveria.Stats;
using Zalveria.Stats.Units;

namespace ZalveriaStatsExample
{
    /// <summary>
    /// Reads numbers (separated by spaces, commas, semicolons or line breaks) from the file named on
    /// the command line and prints their descriptive statistics and a normal fit, using 002.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ZalveriaStatsExample <file with numbers>");
                return 2;
            }
            List<double> numbers = new List<double>();
            // Empty entries are removed, so CRLF line ends, blank lines and runs of separators
            // produce no empty strings.
            foreach (string s in File.ReadAllText(args[0]).Split(new[] { ' ', '\t', '\r', '\n', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                numbers.Add(double.Parse(s, CultureInfo.InvariantCulture));

            TVec x = new TVec();
            x.SetIt(false, numbers.ToArray());

            CultureInfo ic = CultureInfo.InvariantCulture;
            try
            {
                Console.WriteLine(string.Format(ic, "n            {0}", x.Length));
                Console.WriteLine(string.Format(ic, "min / max    {0:G6} / {1:G6}", x.Min(), x.Max()));
                Console.WriteLine(string.Format(ic, "mean         {0:G6}", x.Mean()));
                // The second argument is a fraction, not a percent: 0.5 gives the median, and 0.25
                // and 0.75 give the quartiles.
                Console.WriteLine(string.Format(ic, "median       {0:G6}", Statistics.Percentile(x, 0.5, TPercentileMethod.pctMethodNPlus)));
                Console.WriteLine(string.Format(ic, "quartiles    {0:G6} / {1:G6}", Statistics.Percentile(x, 0.25, TPercentileMethod.pctMethodNPlus), Statistics.Percentile(x, 0.75, TPercentileMethod.pctMethodNPlus)));

                double mu, sigma;
                double[] ciMu, ciSigma;
                // An alpha of 0.05 yields the 95% intervals named in the output, so the labels
                // must change with it. Each interval array holds the lower bound at [0] and the
                // upper bound at [1].
                Statistics.NormalFit(x, out mu, out sigma, out ciMu, out ciSigma, 0.05);
                Console.WriteLine(string.Format(ic, "normal fit   mu = {0:G6} (95% CI {1:G6} .. {2:G6})", mu, ciMu[0], ciMu[1]));
                Console.WriteLine(string.Format(ic, "             sigma = {0:G6} (95% CI {1:G6} .. {2:G6})", sigma, ciSigma[0], ciSigma[1]));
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
