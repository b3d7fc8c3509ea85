/*
 * Small extension helpers used across the program for strings, sequences and exceptions.
 * FormatExceptions produces the multi-line error text shown for failed uploads.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace System
{
    public static class Helpers
    {
        #region String related...

        public static bool IsNullOrEmpty(this string text) => string.IsNullOrEmpty(text);
        
        /// <summary>
        /// The compiler fills memberName with the calling member's name, so calling this with no
        /// arguments returns where it was called from.
        /// </summary>
        public static string CallerName([CallerMemberName] string memberName = "") => memberName;

        #endregion

        #region IEnumerable related...

        public static void ForEach<T>(this IEnumerable<T> list,Action<T> action)
        {
#pragma warning disable CS0612
            foreach (var item in list)
                action(item);
#pragma warning restore CS0612
        }

        /// <summary>
        /// Null elements are skipped; the first Dispose that throws stops the loop.
        /// </summary>
        public static void DisposeAll(this IEnumerable<IDisposable> list)
        {
            foreach (var item in list)
                item?.Dispose();
        }

        #endregion

        #region Exceptions related...

        /// <summary>
        /// Walks the InnerException chain with one line per exception. Example: an
        /// InvalidOperationException "a" wrapping an IOException "b" gives
        /// "InvalidOperationException: a\nIOException: b". A null exception gives "".
        /// </summary>
        public static string FormatExceptions(this Exception exception)
        {
            string outputText = "";
            string delimiter = "";
            for (Exception ex = exception; ex != null; ex = ex.InnerException)
            {
                outputText += delimiter + ex.GetType().Name + ": " + ex.Message;
                delimiter = "\n";
            }
            return outputText;
        }

        #endregion

        #region String Format methods...

        public static string Format(this string format,params object[] args) => string.Format(format, args);

        #endregion
    }
}
