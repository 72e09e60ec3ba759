using System.Windows.Forms;

namespace GalriLin
{
    /// <summary>
    /// Shows a transcript as plain text, its tags removed as the search removes them.
    /// </summary>
    public partial class HistoryFileForm : Form
    {
        public HistoryFileForm(string transcript)
        {
            InitializeComponent();
            tbTranscript.Lines = Form1.StripTags(transcript).Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.None);
        }
    }
}
