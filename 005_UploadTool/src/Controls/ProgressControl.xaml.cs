/*
 * Keeps the control's visual state in step with the UploadItem in its DataContext and passes the
 * send and delete buttons on to that item. On a DataContext change it unsubscribes from the old
 * item, subscribes to the new one and jumps to the state named SendState_ followed by the item's
 * SendState.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace UploadTool.Controls
{
	public partial class ProgressControl : UserControl
	{
		public ProgressControl()
		{
			InitializeComponent();
			DataContextChanged += OnDataContextChanged;
		}

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
		}

		private void OnSendClicked(object sender, RoutedEventArgs e)
		{
			UploadItem.Send();
		}

		private void OnDeleteClicked(object sender, RoutedEventArgs e)
		{
			UploadItem.Delete();
		}

		UploadItem? UploadItem;

		private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (this.UploadItem != null)
			{
				this.UploadItem.PropertyChanged -= UploadItem_PropertyChanged;
			}

			this.UploadItem = e.NewValue as UploadItem;
			if (this.UploadItem != null)
			{
				this.UploadItem.PropertyChanged += UploadItem_PropertyChanged;

				VisualStateManager.GoToState(this, $"SendState_{this.UploadItem.SendState}", true);
			}
		} 

		private void UploadItem_PropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(UploadItem.SendState))
			{
				// InvokeAsync queues the state change on the control's dispatcher, so the change
				// also works when the event is raised off the UI thread.
				this.Dispatcher.InvokeAsync(() => VisualStateManager.GoToState(this, $"SendState_{this.UploadItem.SendState}", true));
			}
		}
	}
}
