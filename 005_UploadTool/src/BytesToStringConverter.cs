/*
 * Turns a byte count, boxed as a long, into a short display string in binary units such as "1.431
 * MB", for one-way bindings only.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace UploadTool
{
    class BytesToStringConverter : IValueConverter
    {
        /// <summary>
        /// Each step up this list divides by 1024, and GB is the largest unit, so a larger count
        /// stays in GB.
        /// </summary>
        static string[] Units = new[] { "Bytes", "KB", "MB", "GB"  };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws InvalidCastException unless the bound value is a boxed
            // long.
            long bytes = (long)value;
            if (targetType == typeof(string) || targetType == typeof(object))
            {
                // Picks the first unit whose scaled value is below 1000, falling back to the last
                // one: for 1,500,000 bytes, 1,500,000 and about 1464.8 KB are too large, so MB is
                // chosen.
                int unitSize = Enumerable.Range(0, Units.Length).First(i => (bytes / Math.Pow(1024, i) < 1000) || i == Units.Length-1);
                var unitValue = bytes / Math.Pow(1024, unitSize);
                // G4 keeps four significant digits, so 1,500,000 bytes gives 1.431 MB.
                return $"{unitValue:G4} {Units[unitSize]}";
            }

            throw new NotSupportedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
