using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GalriLin
{
    /// <summary>
    /// Shows a transcript as plain text: every tag, from '&lt;' to the next '&gt;', is removed.
    /// </summary>
    public partial class HistoryFileForm : Form
    {
        public HistoryFileForm(string transcript)
        {
            InitializeComponent();
            tbTranscript.Lines = Regex.Replace(transcript, "<[^>]*>", "").Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.None);
        }
    }
}
