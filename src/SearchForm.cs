using System.Collections.Specialized;
using System.Windows.Forms;

namespace GalriLin
{
    /// <summary>
    /// Asks for the text to find. The partner list starts with the entry for all partners, then
    /// the names handed in.
    /// </summary>
    public partial class SearchForm : Form
    {
        public SearchForm(StringCollection partnerNames)
        {
            InitializeComponent();
            foreach (string name in partnerNames)
            {
                cbPartner.Items.Add(name);
            }
            cbPartner.SelectedIndex = 0;
        }

        public string SearchString
        {
            get
            {
                return tbSearch.Text;
            }
        }

        public bool CaseSensitive
        {
            get
            {
                return cbCaseSensitive.Checked;
            }
        }

        /// <summary>
        /// The chosen partner's screen name, or "" for all partners.
        /// </summary>
        public string FilterString
        {
            get
            {
                return (cbPartner.SelectedIndex > 0) ? (string)cbPartner.SelectedItem : "";
            }
        }

        /// <summary>
        /// 1 searches down the list, -1 up.
        /// </summary>
        public int SearchDirection
        {
            get
            {
                return rbUp.Checked ? -1 : 1;
            }
        }
    }
}
