/*
 * Models one file of a report, which is either an entry read from a zip archive or a file on disk,
 * plus a WPF control that shows a report's send state. Each ReportItem adds itself to its report's
 * Items when it is built. UpdateArchive later adds included disk files to the archive or removes
 * excluded entries. Preview opens the file, extracting a temporary copy when needed, and Dispose
 * or the finalizer deletes that copy. The control follows the Report bound as its DataContext
 * through PropertyChanged, switches visual states, and polls progress on a timer while compressing
 * or sending.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;

namespace DumpUtil
{
	[DebuggerDisplay(@"{AliasName} - {UncompressedSize} Bytes")]
	public class ReportItem
	{
		public Report Report { get; private set; }

		public string AliasName { get; private set; }
		public long UncompressedSize { get; private set; }
		/// <summary>
		/// Reads 0 while the report is compressing or when the item has no archive entry.
		/// </summary>
		public long CompressedSize => ArchiveEntry is not null && !Report.IsCompressing ? ArchiveEntry.CompressedSize : 0;
		public string FileType => Path.GetExtension(FileName);
		public string FileName { get; private set; }
		public string FilePath { get; private set; }
		public Exception ZipException { get; private set; }
		public bool UserFile { get; private set; }

		public bool Included { get; set; } = true;
		
		internal Ionic.Zip.ZipEntry ArchiveEntry;

		public ReportItem(Report report, Ionic.Zip.ZipEntry zipEntry, string aliasname)
		{
			Report = report;
			ArchiveEntry = zipEntry;
			// Entries in the archive's "Attachments" folder count as user files. UpdateArchive
			// puts user files back into that folder.
			UserFile = Path.GetDirectoryName(zipEntry.FileName) == "Attachments";
			FileName = Path.GetFileName(zipEntry.FileName);
			AliasName = Path.GetFileNameWithoutExtension(aliasname ?? FileName);
			UncompressedSize = zipEntry.UncompressedSize;
			Report.Items.Add(this);
		}

		public ReportItem(Report report, string filePath, string aliasname)
		{
			Report = report;
			// For a disk file, passing no alias marks it as user-supplied, and AliasName falls
			// back to the file name without its extension.
			UserFile = aliasname == null;
			FilePath = filePath;
			FileName = Path.GetFileName(filePath);
			AliasName = Path.GetFileNameWithoutExtension(aliasname ?? FileName);

			// UncompressedSize stays 0 when the file does not exist.
			var fileInfo = new FileInfo(filePath);
			if (fileInfo is not null && fileInfo.Exists)
				UncompressedSize = fileInfo.Length;

			Report.Items.Add(this);
		}
		~ReportItem() => Disposing(dispose: false);
		public void Dispose() => Disposing(dispose: true);
		/// <summary>
		/// Deletes the temporary preview copy, if there is one. Errors are swallowed, so TempFile
		/// stays set when the delete fails. Finalization is suppressed either way.
		/// </summary>
		private void Disposing(bool dispose)
		{
			if (!String.IsNullOrEmpty(TempFile))
			{
				try
				{
					File.Delete(TempFile);
					TempFile = null;
				}
				catch (Exception)
				{
					/* Ignore ... */
				}
			}

			GC.SuppressFinalize(this);
		}

		private string TempFile;
		public void Preview()
		{
			// Prefers an earlier extracted copy, then the file on disk. If neither exists, the
			// item is extracted from the report and remembered in TempFile for later previews and
			// for deletion.
			var path = TempFile ?? FilePath;
			if (path is null || !File.Exists(path))
				path = TempFile = Report.ExtractReportItem(this);
			if (path is not null)
			{
				var info = new ProcessStartInfo(path);
				// Uses the file type's own "open" verb if one is registered, matched without
				// regard to case, or else plain "open". If starting the process throws, it falls
				// back to Explorer with the file selected.
				info.Verb = info.Verbs.FirstOrDefault(verb => String.Compare(verb, "open", true) == 0) ?? "open";

				if (!info.Verb.IsNullOrEmpty())
				{
					try
					{
						Process.Start(info)?.Dispose();
						return;
					}
					catch (Exception)
					{
						/* Fall back to 'explorer' below ... */
					}
				}

				try
				{
					/* Trigger 'explorer' select the specified path ... */
					Process.Start("explorer.exe", $@"/select,""{path}""");
					return;
				}
				catch (Exception)
				{
					/* Ignore, we can do nothing about it! */
				}
			}
		}

		/// <summary>
		/// Brings this item in line with the archive. An included item with no entry is added, user
		/// files into "Attachments" and others at the root, and any failure is stored in
		/// ZipException instead of being thrown. With addOnly set, excluded items keep their
		/// entries.
		/// </summary>
		internal void UpdateArchive(Ionic.Zip.ZipFile archive, bool addOnly)
		{
			if (Included && ArchiveEntry == null)
			{
				try
				{
					ArchiveEntry = archive.UpdateFile(FilePath, UserFile ? "Attachments" : "");
				}
				catch (Exception e)
				{
					ZipException = e;
				}
			}
			else if (!Included && ArchiveEntry != null && !addOnly)
			{
				/* Remove the file from the zip archive */

				archive.RemoveEntry(ArchiveEntry);
				ArchiveEntry = null;

				/* Remove the file from the uncompressed report too! */
				if (FilePath == null)
					Report.Items.Remove(this);
			}
		}
	}

	public partial class ReportItemControl : System.Windows.Controls.UserControl
	{
		public class ReportEventArgs : System.ComponentModel.CancelEventArgs
		{
			public Report Report;

			internal ReportEventArgs(Report report)
			{
				Report = report;
			}
		}
		public event EventHandler<ReportEventArgs> Deleting;
		public event EventHandler<ReportEventArgs> SendStateChanged;
		private Report Report { get; set; }
		private System.Windows.Threading.DispatcherTimer Timer = new System.Windows.Threading.DispatcherTimer() { Interval = TimeSpan.FromSeconds(1), IsEnabled = false };
		public ReportItemControl()
		{
			InitializeComponent();
			Timer = new System.Windows.Threading.DispatcherTimer();
		}

		private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			// Once Report_SendStateChanged enables the timer, it ticks every 100 ms. Unloaded
			// stops it and detaches the handler.
			Timer.Interval = TimeSpan.FromMilliseconds(100);
			Timer.Tick += Timer_Tick;
		}
		private void UserControl_Unloaded(object sender, System.Windows.RoutedEventArgs e)
		{
			Timer.Stop();
			Timer.Tick -= Timer_Tick;
		}
		private void Timer_Tick(object sender, EventArgs e)
		{
			// Pulls the upload progress into the bar's scale and re-reads the zip size binding on
			// each tick.
			ProgressBar.ScaleX = Report.UploadProgress;
			ZipFileSize.GetBindingExpression(System.Windows.Controls.TextBlock.TextProperty).UpdateTarget();
		}

		private void OnSendClicked(object sender, System.Windows.RoutedEventArgs e)
		{
			Report?.Send();
		}

		private void OnEditClicked(object sender, System.Windows.RoutedEventArgs e)
		{
			App.ShowEditReportDialog(Report);
		}

		private void OnDeleteClicked(object sender, System.Windows.RoutedEventArgs e)
		{
			// Takes the report from the clicked element's DataContext rather than from the Report
			// property. A Deleting handler can set Cancel to keep the report.
			var report = (sender as System.Windows.FrameworkElement).DataContext as Report;
			var args = new ReportEventArgs(report);
			Deleting?.Invoke(this, args);

			if (!args.Cancel)
				report.Delete();
		}

		private void UserControl_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			// Unhooks the old report before taking the new one, so a replaced report no longer
			// drives this control.
			if (Report is not null)
				Report.PropertyChanged -= Report_PropertyChanged;

			Report = DataContext as Report;

			if (Report is not null)
				Report.PropertyChanged += Report_PropertyChanged;

			// Also runs when DataContext is not a Report, which moves the control to the Idle
			// state.
			Report_SendStateChanged();
		}

		private void Report_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case nameof(Report.SendState):
					{
						// Dispatcher.Invoke runs the update on the control's own thread, whichever
						// thread raised the event.
						Dispatcher.Invoke(() => Report_SendStateChanged());
						break;
					}
				case nameof(Report.IsCompressing):
					{
						Dispatcher.Invoke(() => Report_IsCompressingChanged());
						break;
					}
			}
		}
		private void Report_IsCompressingChanged()
		{
			Report_SendStateChanged();
		}
		/// <summary>
		/// Picks the visual state: Idle without a report, Viewer in viewer mode, and Compressing
		/// while compressing; otherwise it follows SendState, showing unlisted states as Idle. The
		/// timer runs only while compressing or sending, and SendStateChanged is raised after every
		/// call.
		/// </summary>
		private void Report_SendStateChanged()
		{
			if (Report is null)
			{
				Timer.IsEnabled = false;
				System.Windows.VisualStateManager.GoToState(this, nameof(SendState_Idle), false);
			}
			else if (App.IsViewer)
			{
				Timer.IsEnabled = false;
				System.Windows.VisualStateManager.GoToState(this, nameof(SendState_Viewer), false);
			}
			else
			{
				Timer.IsEnabled = Report.IsCompressing || Report.SendState == Report.eSendState.Sending;

				if (Report.IsCompressing)
				{
					System.Windows.VisualStateManager.GoToState(this, nameof(SendState_Compressing), false);
				}
				else
				{
					switch (Report.SendState)
					{
						case Report.eSendState.Queued:
							System.Windows.VisualStateManager.GoToState(this, nameof(SendState_Queued), false);
							break;
						case Report.eSendState.Sending:
							System.Windows.VisualStateManager.GoToState(this, nameof(SendState_Sending), false);
							break;
						case Report.eSendState.SendingFault:
							System.Windows.VisualStateManager.GoToState(this, nameof(SendState_SendingFault), false);
							break;
						case Report.eSendState.Sent:
							System.Windows.VisualStateManager.GoToState(this, nameof(SendState_Sent), false);
							break;
						default:
							System.Windows.VisualStateManager.GoToState(this, nameof(SendState_Idle), false);
							break;
					}
				}
			}

			SendStateChanged?.Invoke(this, new ReportEventArgs(Report));
		}
	}
}
