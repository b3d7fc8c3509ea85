/*
 * Base for bindable models: setters store a new value and raise PropertyChanged with the calling
 * property's name, but only when the value counts as changed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DumpUtil
{
	public class NotifyPropertyChangedImpl
		: System.ComponentModel.INotifyPropertyChanged
	{
		public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
		{
			PropertyChanged?.Invoke(this, new(propertyName));
		}
		protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
			where T : IComparable
		{
			// Equality here means the comparer returns 0, so ordering-equal values are skipped and
			// false is returned.
			if (Comparer<T>.Default.Compare(field, value) == 0) return false;
			field = value;
			OnPropertyChanged(propertyName);
			return true;
		}
		protected void SetPropertyObject<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
			where T : class
		{
			// Checks identity only, so an equal but distinct object still raises the event.
			if (ReferenceEquals(field, value)) return;
			field = value;
			OnPropertyChanged(propertyName);
		}
	}
}
