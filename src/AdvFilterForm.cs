using System;
using System.Windows.Forms;

namespace GalriLin
{
    public partial class AdvFilterForm : Form
    {
        public AdvFilterForm(string historyPath)
        {
            InitializeComponent();
            tbHistoryPath.Text = historyPath;
        }

        /// <summary>
        /// Starts with the date filter on, between the two dates.
        /// </summary>
        public AdvFilterForm(string historyPath, DateTime minDate, DateTime maxDate)
            : this(historyPath)
        {
            cbApplyFilter.Checked = true;
            dtpMin.Value = minDate;
            dtpMax.Value = maxDate;
        }

        public bool ApplyFilter
        {
            get
            {
                return cbApplyFilter.Checked;
            }
        }

        public DateTime MinDate
        {
            get
            {
                return dtpMin.Value;
            }
        }

        public DateTime MaxDate
        {
            get
            {
                return dtpMax.Value;
            }
        }

        public string GetHistoryPath()
        {
            return tbHistoryPath.Text;
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            BrowseFolder(this, tbHistoryPath);
        }

        /// <summary>
        /// Lets the user pick a folder, starting at the one in the text box, and puts it there.
        /// </summary>
        internal static void BrowseFolder(IWin32Window owner, TextBox tbFolder)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = tbFolder.Text;
            if (DialogResult.OK == dlg.ShowDialog(owner))
            {
                tbFolder.Text = dlg.SelectedPath;
            }
        }
    }
}
