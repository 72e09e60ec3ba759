using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;

namespace GalriLin
{
    /// <summary>
    /// Lists every column by its header text in key order, the shown ones checked.
    /// </summary>
    public partial class ColumnPickerForm : Form
    {
        private List<string> keys;

        public ColumnPickerForm(Dictionary<string, ColumnHeader> allColumns, StringCollection displayColumns)
        {
            InitializeComponent();
            keys = new List<string>(allColumns.Keys);
            keys.Sort(string.CompareOrdinal);
            foreach (string key in keys)
            {
                clbColumns.Items.Add(allColumns[key].Text, displayColumns.Contains(key));
            }
        }

        /// <summary>
        /// The keys of the checked columns, in key order.
        /// </summary>
        public string[] SelectedColumns
        {
            get
            {
                return keys.Where((key, i) => clbColumns.GetItemChecked(i)).ToArray();
            }
        }
    }
}
