using System;
using System.Linq;
using System.Windows;

namespace DumpUtil
{
    /// <summary>
    /// Interaction logic for EditReportDialog.xaml: edits the issuer data and description of a report,
    /// includes or leaves out its items and adds attachments; OK rewrites the report's zip.
    /// </summary>
    public partial class EditReportDialog : Window
    {
        private Report _Report;
        private ReportItem[] OriginalItems;
        private bool[] OriginalIncluded;

        public Report Report
        {
            get => _Report;
            set
            {
                _Report = value;
                Title = "Edit Report - " + value.Title;
                edIssuerName.Text = value.IssuerName;
                edIssuerEmail.Text = value.IssuerEmail;
                edIssuerCompany.Text = value.IssuerCompany;
                edDescription.Text = value.Description;
                OriginalItems = value.Items.ToArray();
                OriginalIncluded = OriginalItems.Select(i => i.Included).ToArray();
                lbItems.ItemsSource = value.Items;
            }
        }

        public EditReportDialog()
        {
            InitializeComponent();
        }

        private void OnAddAttachment(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog() { Multiselect = true };
            if (dialog.ShowDialog(this) != true)
                return;

            // An item without alias name is a user file, stored under "Attachments" in the zip.
            foreach (var path in dialog.FileNames)
                new ReportItem(Report, path, null);
            lbItems.Items.Refresh();
        }

        private void OnOk(object sender, RoutedEventArgs e)
        {
            Report.IssuerName = edIssuerName.Text;
            Report.IssuerEmail = edIssuerEmail.Text;
            Report.IssuerCompany = edIssuerCompany.Text;
            Report.Description = edDescription.Text;
            Report.UpdateArchive(false);
            DialogResult = true;
        }

        protected override void OnClosed(EventArgs e)
        {
            // A cancelled edit leaves the items as they were.
            if (DialogResult != true)
            {
                Report.Items.RemoveAll(i => !OriginalItems.Contains(i));
                for (int i = 0; i < OriginalItems.Length; i++)
                    OriginalItems[i].Included = OriginalIncluded[i];
            }
            base.OnClosed(e);
        }
    }
}
