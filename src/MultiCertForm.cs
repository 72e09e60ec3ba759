/*
 * A notice dialog whose one OK button also acts as Cancel; after it closes, the caller reads the
 * checkbox through DontShowAgain.
 */
using System.Windows.Forms;

namespace GalriLin
{
    public partial class MultiCertForm : Form
    {
        public MultiCertForm()
        {
            InitializeComponent();
        }

        public bool DontShowAgain
        {
            get
            {
                return cbDontShowAgain.Checked;
            }
        }
    }
}
