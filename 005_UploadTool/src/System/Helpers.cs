/*
 * Shared helpers placed in System namespaces so every file sees them without extra usings. They
 * cover text encoding, small collection and string extensions, formatting of exception chains, and
 * a property-change base class whose setters raise PropertyChanged only when a value actually
 * changes.
 */
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace System
{
    internal static class Constants
    {
        /// <summary>
        /// Each call returns the ISO-8859-1 encoding, one byte per character, which IniFile uses
        /// for reading and writing.
        /// </summary>
        internal static Text.Encoding ANSIEncoding => Text.Encoding.GetEncoding("iso-8859-1");
    }

    public static class Helpers
    {
        public static bool IsNullOrEmpty(this string text) => string.IsNullOrEmpty(text);

        /// <summary>
        /// With no argument, the compiler fills in the calling member's name.
        /// </summary>
        public static string CallerName([CallerMemberName] string memberName = "")
        {
            return memberName;
        }

        public static void ForEach<T>(this IEnumerable<T> list, Action<T> action)
        {
            foreach (var item in list)
            {
                action(item);
            }
        }

        public static void DisposeAll(this IEnumerable<IDisposable> list)
        {
            foreach (var item in list)
            {
                // Null entries are skipped.
                item?.Dispose();
            }
        }

        public static string FormatExceptions(this Exception exception)
        {
            var sb = new StringBuilder();
            var seperator = "";
            // For an exception that wraps one inner exception this yields two lines, outer first,
            // each as TypeName: Message, with no trailing newline.
            for (; exception != null; exception = exception.InnerException)
            {
                sb.Append(seperator).Append(exception.GetType().Name).Append(": ").Append(exception.Message);
                seperator = "\n";
            }
            return sb.ToString();
        }
    }

    namespace ComponentModel
    {
        public class NotifyPropertyChangedImpl : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
            {
                // Routes through the virtual overload, so a subclass can intercept every
                // notification.
                OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            }

            protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
            {
                PropertyChanged?.Invoke(this, args);
            }

            protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "") where T : IComparable
            {
                // Comparer<T>.Default decides equality, and an equal value raises no event.
                if (Collections.Generic.Comparer<T>.Default.Compare(field, value) == 0) return;
                field = value;
                OnPropertyChanged(propertyName);
            }
            protected void SetProperty<T>(ref T field, T value, Action<T, T> onChanged, [CallerMemberName] string propertyName = "") where T : IComparable
            {
                if (Collections.Generic.Comparer<T>.Default.Compare(field, value) == 0) return;
                var lastValue = field;
                field = value;
                OnPropertyChanged(propertyName);
                // onChanged runs after the event and receives the new value first, then the old
                // one.
                onChanged(field, lastValue);
            }

            protected void SetPropertyObject<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
                where T : class
            {
                // With the class constraint this compares references, so an equal but distinct
                // object still counts as a change.
                if (field == value) return;
                field = value;
                OnPropertyChanged(propertyName);
            }

            protected void SetPropertyObject<T>(ref T field, T value, Action<T, T> onChanged, [CallerMemberName] string propertyName = "")
                where T : class
            {
                if (field == value) return;
                var lastValue = field;
                field = value;
                OnPropertyChanged(propertyName);
                onChanged(field, lastValue);
            }
        }
    }

    namespace Collections.Generic
    {
        static class CollectionExtensions
        {
            //Compatibility to .NET Framework
            public static I GetValueOrDefault<K,I>(this Dictionary<K,I> dictionary, K key, I defaultValue = default)
            {
                // Returns defaultValue only when the key is absent; a stored null is returned as
                // it is.
                if (!dictionary.TryGetValue(key, out I value))
                    value = defaultValue;
                return value;
            }
        }
    }
}
