/*
 * Main window of the upload tool. It binds to a view model that wraps the application's
 * UploadManager and its UploadQueue, shows the upload items sorted by creation time, and can hide
 * items already sent. The window leaves the taskbar while minimized and is restored from a tray
 * click handler. It opens the settings dialog on load when no service URI is set and asks for
 * confirmation before closing while files remain queued. Queue changes drive the list: the current
 * item is selected and scrolled into view, and the filter is reapplied when the queue becomes
 * active.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using System.Windows.Resources;

namespace UploadTool
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    /// 
    public partial class MainWindow : Window
    {
        public class ViewModel : NotifyPropertyChangedImpl
        {
            UploadManager _UploadManager;
            public UploadManager UploadManager
            {
                get => _UploadManager;
                set
                {
                    // Unhooks the old manager first, so a replaced manager no longer raises events
                    // into this model.
                    if (_UploadManager != null)
                    {
                        _UploadManager.PropertyChanged -= UploadManager_PropertyChanged;
                        _UploadManager.UploadQueue.PropertyChanged -= UploadQueue_PropertyChanged;
                    }
                    _UploadManager = value;
                    if (_UploadManager != null)
                    {
                        _UploadManager.PropertyChanged += UploadManager_PropertyChanged;
                        _UploadManager.UploadQueue.PropertyChanged += UploadQueue_PropertyChanged;
                        // GetDefaultView returns the same view for the same collection, so the
                        // sort and filter set here also affect other bindings that use that
                        // collection directly.
                        VisibleItems = CollectionViewSource.GetDefaultView(this.UploadManager.UploadItems);
                        VisibleItems.SortDescriptions.Add(new SortDescription("CreationTime", ListSortDirection.Ascending));
                        SetItemsFilter();
                    }
                }
            }

            private void UploadQueue_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Setting Filter again makes the view rerun the predicate over all items, which
                // picks up SendState changes made since the last pass.
                if(e.PropertyName == nameof(UploadQueue.State) && UploadQueue.State == QueueState.Active)
                {
                    SetItemsFilter();
                }
            }

            private void UploadManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // ErrorText is computed, so a change of LastException is passed on to bindings as
                // a change of ErrorText.
                if (e.PropertyName == nameof(UploadManager.LastException))
                {
                    OnPropertyChanged(nameof(ErrorText));
                }
            }

            public UploadQueue UploadQueue => UploadManager.UploadQueue;
            public ObservableCollection<UploadItem> _VisibleItems { get; } = new ObservableCollection<UploadItem>();
            public ICollectionView VisibleItems { get; private set; }

            public bool ShowTransferredFiles
            {
                get => _ShowTransferredFiles;
                set
                {
                    _ShowTransferredFiles = value;
                    SetItemsFilter();
                }
            }
            bool _ShowTransferredFiles;

            private void SetItemsFilter()
            {
                if (_ShowTransferredFiles)
                {
                    VisibleItems.Filter = null;
                }
                else
                {
                    VisibleItems.Filter = (item) =>
                    {
                        var uploadItem = item as UploadItem;
                        // Hides only items whose SendState is Sent; items in every other state
                        // stay visible.
                        return uploadItem.SendState != UploadItem.eSendState.Sent;
                    };
                }
            }

            /// <summary>
            /// A manager error takes precedence over a queue error, and with neither the text is
            /// empty; chained inner exceptions appear one per line.
            /// </summary>
            public string ErrorText => (UploadManager.LastException ?? UploadManager.UploadQueue.LastException)?.FormatExceptions() ?? "";
        }

        ViewModel Model = new ViewModel();

        public MainWindow()
        {
            // The model needs its UploadManager before DataContext and InitializeComponent,
            // because UploadQueue and ErrorText read through it.
            Model.UploadManager = App.Current.UploadManager;
            this.DataContext = Model;

            InitializeComponent();

            ShowInTaskbar = !(WindowState == WindowState.Minimized);
            Model.UploadQueue.PropertyChanged += UploadQueue_PropertyChanged;
        }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(Model.UploadManager.ServiceUri))
                Settings_Click();
        }

        protected override void OnStateChanged(EventArgs e)
        {
            base.OnStateChanged(e);
            ShowInTaskbar = !(WindowState == WindowState.Minimized);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // With items queued, closing needs an explicit Yes; No, the default button, cancels
            // the close.
            var filesInQueue = Model.UploadQueue.FilesInQueue;
            if (filesInQueue > 0
                && MessageBoxResult.Yes != MessageBox.Show(
                    $"There are {filesInQueue} files left in the transfer queue.\n" +
                    $"Note: The file transfer will continue next time, the application is started.\n\n" +
                    $"Do you really want to close the Remote Upload tool?",
                    "Transfer queue not empty", MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No))
            {
                e.Cancel = true;
                return;
            }
            base.OnClosing(e);
        }

        private void ShowAndActivate()
        {
            ShowInTaskbar = true;
            WindowState = WindowState.Normal;
            this.BringIntoView();
            Activate();
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Show_Click(object sender, RoutedEventArgs e)
        {
            ShowAndActivate();
        }

        private void OnTrayLeftMouseUp(object sender, RoutedEventArgs e)
        {
            ShowAndActivate();
        }

        async void Connect_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the connection: an active queue is stopped and awaited, and any other state
            // starts a connection attempt.
            if (Model.UploadQueue.State == QueueState.Active)
                await Model.UploadQueue.Stop();
            else
                Model.UploadQueue.TryConnect();
        }

        void Settings_Click(object sender = null, RoutedEventArgs e = null)
        {
            var settings = new SettingsWindow() { Owner = this };
            settings.ShowDialog();
        }

        private void UploadQueue_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a non-null CurrentItem moves the list selection, so the last selection stays
            // when CurrentItem is cleared.
            if (e.PropertyName == nameof(UploadQueue.CurrentItem) && Model.UploadQueue.CurrentItem != null)
            {
                lvUploadItems.SelectedItem = Model.UploadQueue.CurrentItem;
                lvUploadItems.ScrollIntoView(Model.UploadQueue.CurrentItem);
            }
        }
    }
}
