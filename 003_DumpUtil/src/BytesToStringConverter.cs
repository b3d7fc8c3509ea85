/*
 * Turns a byte count into text with a unit for WPF bindings. Converting back is refused.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace DumpUtil
{
	class BytesToStringConverter : IValueConverter
	{
		static string[] Units = new[] { "Bytes", "KB", "MB", "GB" };

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var bytes = (long)value;

			if (targetType == typeof(string) || targetType == typeof(object))
			{
				// Takes the first power of 1024 that leaves the value under 1000, or else GB. For
				// 1,500,000 bytes, KB gives 1464.8, which is too big, so the result is "1.431 MB".
				var b = Enumerable.Range(0, Units.Length).First(i => (bytes / Math.Pow(1024, i) < 1000) || (i == Units.Length - 1));

				return $"{bytes / Math.Pow(1024, b):G4} {Units[b]}";
			}
			throw new NotSupportedException();
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
