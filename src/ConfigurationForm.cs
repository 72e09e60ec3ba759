/*
 * Loads the stored history folder into the text box when the form is built and writes the text
 * back only in the OK click handler, so Cancel or closing the window leaves the setting unchanged.
 */
using System;
using System.Windows.Forms;
using DigitalPersona.PrivacyManager;

namespace GalriLin
{
    /// <summary>
    /// Shows the history folder setting; OK saves it.
    /// </summary>
    public partial class ConfigurationForm : Form
    {
        private DPConfigIM config = new DPConfigIMClass();

        public ConfigurationForm()
        {
            InitializeComponent();
            tbHistoryPath.Text = config.HistoryPath;
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            AdvFilterForm.BrowseFolder(this, tbHistoryPath);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            config.HistoryPath = tbHistoryPath.Text;
        }
    }
}
