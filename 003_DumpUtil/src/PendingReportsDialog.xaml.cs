/*
 * Lists crash and feedback reports in a window bound to an observable collection, shown through
 * its default view sorted newest first and optionally filtered. A one-second timer drives an
 * auto-close countdown and polls an activation semaphore. The countdown is armed once every listed
 * report has been sent and disarmed by any mouse press. When the semaphore is signalled outside
 * viewer mode, new reports found in the minidump folder are offered for editing before being
 * listed. Item controls send deletions and send-state changes back to the window through events
 * joined as each item is built.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Threading;
using System.Windows.Controls.Primitives;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Controls;

using DumpUtil.UI;


namespace DumpUtil
{
  /// <summary>
  /// Interaction logic for PendingReportsDialog.xaml
  /// </summary>
	public partial class PendingReportsDialog : Window
  {

    /// <summary>
    /// Setting refills the existing collection rather than replacing it, so the data context and
    /// its view stay attached.
    /// </summary>
    public IEnumerable<Report> Reports
    {
      get
      {
        return _Reports;
      }
      set
      {
        _Reports.Clear();
        foreach (Report report in value)
          _Reports.Add(report);
      }
    }

    DispatcherTimer Timer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(1) };

    /// <summary>
    /// -1 means no countdown is running; 0 or more is the number of seconds left.
    /// </summary>
    int RemainingAutoCloseSeconds = -1;
    bool EnableAutoClose;

    ObservableCollection<Report> _Reports = new ObservableCollection<Report>();

    public PendingReportsDialog()
    {
      // Assigned before InitializeComponent so the markup's bindings resolve against the
      // collection from the start.
      DataContext = _Reports;

      InitializeComponent();

      Timer.Tick += Timer_Tick;
      Timer.Start();

      ReportsView = CollectionViewSource.GetDefaultView(ReportItemsCtrl.ItemsSource) as CollectionView;
      // Sorting and filtering act on the shared default view, changing what the items control
      // shows without reordering the collection.
      ReportsView.SortDescriptions.Add(new SortDescription("ZipFileInfo.CreationTime", ListSortDirection.Descending));

      // Applies the filter that matches the checkbox's initial state.
      OnShowSentClick(null, null);
    }

    private void Window_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
      // Any press in the window, the close button included, stops the countdown; the next tick
      // restores the plain button text.
      EnableAutoClose = false;
    }

    void Timer_Tick(object sender, EventArgs e)
    {
      if (EnableAutoClose)
      {
        // The first armed tick starts at 10, so the window closes on the eleventh tick: 10, 9, …
        // 1, 0, then Close.
        if (RemainingAutoCloseSeconds == -1)
          RemainingAutoCloseSeconds = 10;
        else
          --RemainingAutoCloseSeconds;

        btnClose.Content = string.Format("Close ({0})", RemainingAutoCloseSeconds);

        if (RemainingAutoCloseSeconds == 0)
          Close();
      }
      else
        if (RemainingAutoCloseSeconds >= 0)
        {
          btnClose.Content = "Close";
          RemainingAutoCloseSeconds = -1;
        }

      // WaitOne(0) polls without blocking; the timer is stopped so no tick runs while the edit
      // dialogs below are open.
      if (!App.IsViewer && App.SemaphoreActivate.WaitOne(0))
      {
        Timer.Stop();

        BringIntoView();
        Activate();

        foreach (Report report in Report.SearchNewReports(App.MiniDumpFolder))
          if (App.ShowEditReportDialog(report))
            _Reports.Add(report);

        Timer.Start();
      }
    }

    private void OnSendAllClicked(object sender, System.Windows.RoutedEventArgs e)
    {
      foreach (var report in _Reports.Where(r => r.SendState != Report.eSendState.Sent))
        report?.Send();
    }

    private async void OnCloseClicked(object sender, RoutedEventArgs e)
    {
      if (Reports.Any(r => r.IsUploading))
      {
        if (MessageBoxResult.Yes != MessageBox.Show(this, "Some reports are currently uploaded to our servers. If possible, interrupted uploads can be resumed at a later time.\n\rClick YES to interrupt the upload now.", "Upload in progress", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.Yes))
          return;

        foreach (var report in _Reports.Where(r => r.IsUploading))
          await report.InterruptUpload();
      }

      Close();
    }

    private void Report_Deleting(object sender, ReportItemControl.ReportEventArgs e)
    {
      if (MessageBoxResult.No == MessageBox.Show(this, "Do you want to delete the selected report?", "Delete Report", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No))
      {
        e.Cancel = true;
        return;
      }

      // Reached only after a Yes; a No marks the event cancelled and leaves the report listed.
      _Reports.Remove(e.Report);
    }

    private void OnNewClicked(object sender, RoutedEventArgs e)
    {
      CreateNewReport();
    }

    public void CreateNewReport()
    {
      var report = new Report(App.MiniDumpFolder, string.Format("{0} Feedback Report {1:yyyy-MM-dd HH.mm.ss}", App.AppNameAndVersion, DateTime.Now), Array.Empty<string>());
      if (App.ShowEditReportDialog(report))
        _Reports.Add(report);
    }

    private void ReportItemControl_Initialized(object sender, EventArgs e)
    {
      // The markup compiler joins no events of this assembly's own controls in a template, so the
      // report control of each item is joined here.
      var control = (ReportItemControl)((Border)sender).Child;
      control.Deleting += Report_Deleting;
      control.SendStateChanged += ReportItemControl_SendStateChanged;
    }

    private void ReportItemControl_SendStateChanged(object sender, ReportItemControl.ReportEventArgs e)
    {
      if (e.Report.SendState == Report.eSendState.Sent)
        EnableAutoClose = _Reports.Count > 0 && _Reports.All(r => r.SendState == Report.eSendState.Sent);
    }

    CollectionView ReportsView;
    private void OnShowSentClick(object sender, RoutedEventArgs e)
    {
      // An unchecked or indeterminate box hides sent reports.
      if (chkShowSentReports.IsChecked.GetValueOrDefault())
        ReportsView.Filter = null;
      else
        ReportsView.Filter = item => (item as Report)?.SendState != Report.eSendState.Sent;
    }

    private void OnSettings(object sender, RoutedEventArgs e)
    {
      new SettingsDialog(this)
      {
        TestUrl = Report.UriPostUpload + "/Feedback",
      }.ShowDialog();
    }
  }
}
