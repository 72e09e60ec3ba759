/*
 * A dialog that shows the two session IDs its caller passes in, each in a read-only text box.
 */
using System.Windows.Forms;

namespace GalriLin
{
    public partial class SessionIdForm : Form
    {
        public SessionIdForm(string headerSessionId, string sealedSessionId)
        {
            InitializeComponent();
            tbHeaderId.Text = headerSessionId;
            tbSealedId.Text = sealedSessionId;
        }
    }
}
