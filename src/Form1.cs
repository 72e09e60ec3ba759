/*
 * Lists stored chat history files in a sortable list, decrypts them on request, and lets the user
 * view, delete, search and filter them. Loading runs on a background worker that reads each file's
 * first header, applies the current filter and tries every cached decrypter. Its completion
 * handler, on the UI thread, fills the list and rebuilds the account combo. An item's ImageIndex
 * doubles as its state: IsItemEncrypted treats 0 as not yet opened, MarkOpenItems sets 1, and
 * IsItemRevealed treats 2 as revealed; most handlers branch on it. Collection, full reveal and
 * text search follow one pattern: a snapshot is taken on the UI thread, the work runs on a worker,
 * and a completion handler updates the list. Each run disables the list and toolbar until its
 * completion handler re-enables them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using DigitalPersona.PrivacyManager;
using GalriLin.Properties;

namespace GalriLin
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Snapshot of one search request, built on the UI thread so the search worker reads this
        /// object and never the ListView.
        /// </summary>
        private class SearchData
        {
            private string sSearchString;
            private bool bCaseSensitive;
            private string sFilterString;
            /// <summary>
            /// +1 searches down the list and -1 searches up; it is also the loop step below.
            /// </summary>
            private int iSearchDirection;
            /// <summary>
            /// Maps a list index to its reader for each revealed item in the search range, added in
            /// scan order; only these items are searched.
            /// </summary>
            private Dictionary<int, DPHistoryFileReader> listReaders = new Dictionary<int, DPHistoryFileReader>();

            public SearchData(string sSearchString, bool bCaseSensitive, string sFilterString, int iSearchDirection, ListView listView, bool bFindNext)
            {
                this.sSearchString = sSearchString;
                this.bCaseSensitive = bCaseSensitive;
                this.sFilterString = sFilterString;
                this.iSearchDirection = iSearchDirection;

                // The scan starts at the focused item, or one past it in the search direction for
                // Find Next, and ends just beyond the last item in that direction. With no focused
                // item it starts at the first or last item. Example: 10 items, focused index 4,
                // direction +1, Find Next: indexes 5 to 9; direction -1 with no focus: 9 down to
                // 0.
                int iFirst = -1;
                int iLast = -1;

                ListViewItem I = listView.FocusedItem;
                if (null != I)
                {
                    iFirst = I.Index + (bFindNext ? iSearchDirection : 0);
                    iLast = (iSearchDirection > 0) ? listView.Items.Count : -1;
                }
                else
                {
                    iFirst = (iSearchDirection > 0) ? 0 : (listView.Items.Count - 1);
                    iLast = (iSearchDirection > 0) ? listView.Items.Count : -1;
                }

                // The test is i != iLast, so a start already at the end visits nothing. Example:
                // Find Next from index 9 of 10 going down gives iFirst = 10 = iLast.
                for (int i = iFirst; i != iLast; i += iSearchDirection)
                {
                    // An item that throws on access or on the reader cast is skipped without a
                    // message.
                    try
                    {
                        ListViewItem lvItem = listView.Items[i];
                        // Only image index 2 (revealed) items are searched, since the worker
                        // decrypts their transcripts.
                        if (lvItem.ImageIndex == 2)
                        {
                            DPHistoryFileReader reader = (DPHistoryFileReader)lvItem.Tag;
                            listReaders.Add(lvItem.Index, reader);
                        }
                    }
                    catch
                    {
                    }
                }
            }

            public string SearchString
            {
                get
                {
                    return sSearchString;
                }
            }

            public bool CaseSensitive
            {
                get
                {
                    return bCaseSensitive;
                }
            }

            public string FilterString
            {
                get
                {
                    return sFilterString;
                }
            }

            public int SearchDirection
            {
                get
                {
                    return iSearchDirection;
                }
            }

            public Dictionary<int, DPHistoryFileReader> Readers
            {
                get
                {
                    return listReaders;
                }
            }
        }

        /// <summary>
        /// Matches a session by the email in the first header's certificate. A null or empty
        /// address matches every session.
        /// </summary>
        private class BasicFilter
        {
            private string sEmailAddress;

            public BasicFilter(string sFilter)
            {
                sEmailAddress = sFilter;
            }

            public virtual bool Satisfies(IDPHistoryHeader1 hdr1)
            {
                string email = hdr1.Certificate.Email.ToLower();
                // The email is lowercased and then compared ignoring case, so a filter "A@x"
                // matches "a@X".
                return (null == sEmailAddress || sEmailAddress.Length == 0 || string.Compare(email, sEmailAddress, true) == 0);
            }

            public string EmailAddress
            {
                get
                {
                    return sEmailAddress;
                }
                set
                {
                    sEmailAddress = value;
                }
            }
        }

        /// <summary>
        /// Adds a day-range test before the email test of the base class.
        /// </summary>
        private class AdvancedFilter : BasicFilter
        {
            private DateTime dtMinDate;
            private DateTime dtMaxDate;

            public AdvancedFilter(string EmailAddress, DateTime MinDate, DateTime MaxDate)
                : base(EmailAddress)
            {
                // Time of day is dropped, so both bounds are whole days.
                dtMinDate = MinDate.Date;
                dtMaxDate = MaxDate.Date;
            }

            public override bool Satisfies(IDPHistoryHeader1 hdr1)
            {
                DateTime startDate = hdr1.StartTime.Date;
                DateTime endDate = hdr1.EndTime.Date;
                // Keeps sessions whose day span overlaps the range, ends included. With a range of
                // day 3 to day 5, a session from day 1 to day 3 passes because its end is not
                // before the minimum; one starting on day 6 fails.
                if (DateTime.Compare(endDate, dtMinDate) < 0 || DateTime.Compare(startDate, dtMaxDate) > 0)
                {
                    return false;
                }
                return base.Satisfies(hdr1);
            }

            public DateTime MinDate
            {
                get
                {
                    return dtMinDate;
                }
            }

            public DateTime MaxDate
            {
                get
                {
                    return dtMaxDate;
                }
            }
        }

        /// <summary>
        /// Null means no filtering. The account combo and the date filter dialog replace or edit
        /// it, and the collector worker reads it.
        /// </summary>
        private BasicFilter filter = null;
        /// <summary>
        /// Loaded from the registry at start-up; set to false once the notice has been shown in
        /// this run.
        /// </summary>
        private bool showMultiCertWarning = true;
        /// <summary>
        /// Decrypters that have succeeded at least once. Collection, single reveal and background
        /// reveal try them in order before a new one is created.
        /// </summary>
        private ArrayList decryptorArray = new ArrayList();
        private ListViewColumnSorter lvwColumnSorter = new ListViewColumnSorter();
        /// <summary>
        /// Set by the search worker on a hit and read by Find Next. It is null after a miss, so
        /// Find Next then does nothing.
        /// </summary>
        private SearchData lastSearchData = null;
        private DPConfigIM config;
        private string HistoryPath;
        /// <summary>
        /// Partner screen names of revealed items, without duplicates, offered to the search
        /// dialog.
        /// </summary>
        private StringCollection revealedNames = new StringCollection();
        /// <summary>
        /// Designer column positions, as strings, in display order.
        /// </summary>
        private StringCollection displayColumns = new StringCollection();
        /// <summary>
        /// Every designer column keyed by its original position "0" to "7", kept so hidden columns
        /// can be added back later.
        /// </summary>
        private Dictionary<string, ColumnHeader> allColumns = new Dictionary<string, ColumnHeader>();

        public Form1()
        {
            InitializeComponent();

            // Read configuration
            try
            {
                // If the registry key or the stored column list is missing, a read throws and the
                // catch installs the default columns. A warning flag already read before the throw
                // is kept.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\DigitalPersona\\Applications\\PrivacyManager", false);
                showMultiCertWarning = ((int)key.GetValue("WLMHistoryNoMultiCertDlg", 0) == 0);
                displayColumns.AddRange((string[])key.GetValue("WLMHistoryColumns"));
            }
            catch
            {
                // Default columns: partner screen name, start time and end time.
                this.displayColumns.AddRange(new string[] { "0", "2", "3" });
            }

            // Add columns in configuration order
            foreach (ColumnHeader ch in ListViewHistFiles.Columns)
            {
                // Keys are taken before Columns.Clear, so they follow designer order, the same
                // numbering SetupListItem's switch uses.
                this.allColumns.Add(ch.Index.ToString(), ch);
            }
            this.ListViewHistFiles.Columns.Clear();
            foreach (string index in displayColumns)
            {
                this.ListViewHistFiles.Columns.Add(this.allColumns[index]);
            }

            ListViewHistFiles.ListViewItemSorter = lvwColumnSorter;
            // SortColumn uses the same index as ColumnClickEventArgs.Column, a position in the
            // current column order. With the default layout, position 1 is the start time.
            lvwColumnSorter.SortColumn = 1;
            lvwColumnSorter.Order = SortOrder.Descending;

            try
            {
                // If the configuration object cannot be created, config and HistoryPath stay null
                // after the error message.
                config = new DPConfigIMClass();
                HistoryPath = config.HistoryPath;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Selecting the first entry fires cbAccounts_SelectedIndexChanged, which starts the
            // first file collection.
            cbAccounts.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the multi-certificate notice at most once per run. If the user opts out, the
        /// opt-out is stored in the registry and read again at the next start-up.
        /// </summary>
        private void DisplayMultiCertDlg()
        {
            if (showMultiCertWarning)
            {
                MultiCertForm mcForm = new MultiCertForm();
                mcForm.ShowDialog(this);

                if (mcForm.DontShowAgain)
                {
                    try
                    {
                        RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\DigitalPersona\\Applications\\PrivacyManager");
                        key.SetValue("WLMHistoryNoMultiCertDlg", 1, RegistryValueKind.DWord);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                showMultiCertWarning = false;
            }
        }

        private bool IsItemEncrypted(ListViewItem I)
        {
            return (0 == I.ImageIndex);
        }

        private bool IsItemRevealed(ListViewItem I)
        {
            return (2 == I.ImageIndex);
        }

        /// <summary>
        /// Removes every "&lt;...&gt;" run, so "a&lt;b&gt;c&lt;/b&gt;" becomes "ac"; a "&lt;" with
        /// no later "&gt;" stays as text.
        /// </summary>
        internal static string StripTags(string HTML)
        {
            Regex objRegExp = new Regex("<[^>]*>");
            return objRegExp.Replace(HTML, "");
        }

        /// <summary>
        /// Tooltip text built from the partner screen name and the partner certificate email in
        /// header 2.
        /// </summary>
        private string BuildToolTip(DPHistoryFileReader reader)
        {
            reader.ReadHeader1();
            IDPHistoryHeader2 hdr2 = reader.GetHeader2();
            return string.Format(Resources.IDS_TIPFMT, hdr2.ScreenNameTheir, hdr2.Certificate.Email);
        }

        private void ClearDetails()
        {
            tbMe.Text = "";
            tbPartner.Text = "";
            linkMyCert.Enabled = false;
            linkPartnerCert.Enabled = false;
        }

        /// <summary>
        /// Clears the details panel, enables View for exactly one selected item and Delete for one
        /// or more. It fills the details only when the single selected item is revealed.
        /// </summary>
        private void UpdateControls()
        {
            ListView.SelectedListViewItemCollection collection = ListViewHistFiles.SelectedItems;

            ClearDetails();

            if (0 == collection.Count)
            {
                btView.Enabled = false;
                btDelete.Enabled = false;
                return;
            }

            btView.Enabled = (1 == collection.Count);
            btDelete.Enabled = true;

            if (1 == collection.Count)
            {
                ListViewItem I = collection[0];
                if (IsItemRevealed(I))
                {
                    try
                    {
                        DPHistoryFileReader reader = (DPHistoryFileReader)I.Tag;
                        IDPHistoryHeader1 hdr1 = reader.ReadHeader1();
                        IDPHistoryHeader2 hdr2 = reader.GetHeader2();
                        // My line takes my screen name from header 2 but my email from header 1's
                        // certificate. The partner line takes both values from header 2.
                        string szMyInfo = string.Format(Resources.IDS_INFOFMT, hdr2.ScreenNameMy, hdr1.Certificate.Email);
                        string szPartnerInfo = string.Format(Resources.IDS_INFOFMT, hdr2.ScreenNameTheir, hdr2.Certificate.Email);
                        tbMe.Text = szMyInfo;
                        tbPartner.Text = szPartnerInfo;
                        linkMyCert.Enabled = true;
                        linkPartnerCert.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// When re-enabling, UpdateControls recomputes View and Delete from the selection, so they
        /// are not left on with nothing selected. The configuration and help buttons are not
        /// touched here.
        /// </summary>
        private void EnableToolBarControls(bool bEnable)
        {
            toolStripLabel1.Enabled = bEnable;
            cbAccounts.Enabled = bEnable;
            btAdvFilter.Enabled = bEnable;
            btView.Enabled = bEnable;
            btDelete.Enabled = bEnable;
            btSearch.Enabled = bEnable;

            if (bEnable)
            {
                UpdateControls();
            }
        }

        /// <summary>
        /// Decrypts the whole transcript and shows it in a modal window.
        /// </summary>
        private void DisplayData(DPHistoryFileReader reader)
        {
            string sTranscript = reader.DecryptData();
            HistoryFileForm hf = new HistoryFileForm(sTranscript);
            hf.ShowDialog(this);
        }

        /// <summary>
        /// Rebuilds an item's sub-items from its reader for the current displayColumns. The item
        /// text, the partner screen name, is set by the caller. Unrevealed items show asterisks for
        /// partner email and my name. Any header error leaves the item partly filled.
        /// </summary>
        private void SetupListItem(ListViewItem listItem)
        {
            try
            {
                DPHistoryFileReader reader = (DPHistoryFileReader)listItem.Tag;
                IDPHistoryHeader1 hdr1 = reader.ReadHeader1();
                DPCertContext SenderCert = hdr1.Certificate;
                DateTime StartDate = hdr1.StartTime;
                DateTime EndDate = hdr1.EndTime;

                string szSenderEmail = SenderCert.Email.ToLower();
                string szPartnerEmail = "********";
                string szMyName = "********";
                string szToolTip = Resources.IDS_AUTHREQUIRED;
                if (IsItemRevealed(listItem))
                {
                    IDPHistoryHeader2 hdr2 = reader.GetHeader2();
                    szPartnerEmail = hdr2.Certificate.Email.ToLower();
                    szMyName = hdr2.ScreenNameMy;
                    szToolTip = BuildToolTip(reader);
                }

                // Keeps only sub-item 0, the item text, so this method can run again after the
                // column set changes.
                while (listItem.SubItems.Count > 1)
                {
                    listItem.SubItems.RemoveAt(listItem.SubItems.Count - 1);
                }

                foreach (string index in displayColumns)
                {
                    switch (index)
                    {
                        case "0":
                            // Partner screen name already filled out
                            break;
                        case "1":
                            listItem.SubItems.Add(szPartnerEmail);
                            break;
                        case "2":
                            // Date sub-items carry the DateTime in Tag as well as the formatted
                            // text.
                            listItem.SubItems.Add(StartDate.ToString()).Tag = StartDate;
                            break;
                        case "3":
                            listItem.SubItems.Add(EndDate.ToString()).Tag = EndDate;
                            break;
                        case "4":
                            listItem.SubItems.Add(szMyName);
                            break;
                        case "5":
                            listItem.SubItems.Add(szSenderEmail);
                            break;
                        case "6":
                            listItem.SubItems.Add(SenderCert.CertID);
                            break;
                        case "7":
                            listItem.SubItems.Add(SenderCert.FriendlyName);
                            break;
                    }
                }
                listItem.ToolTipText = szToolTip;
            }
            catch
            {
                // Ignore parsing errors
            }
        }

        /// <summary>
        /// Fills the partner fields from header 2 and sets image 2. It returns false when
        /// GetHeader2 throws, which happens before the item is changed.
        /// </summary>
        private bool RevealSessionInfo(DPHistoryFileReader reader, ListViewItem I)
        {
            bool bRet = false;

            try
            {
                IDPHistoryHeader2 hdr2 = reader.GetHeader2();
                // Do the partner screen name and email address
                I.Text = hdr2.ScreenNameTheir;
                I.ImageIndex = 2;
                I.ToolTipText = BuildToolTip(reader);

                // With column "0" first, position i in displayColumns matches sub-item i as
                // SetupListItem added them. For example, columns "0","1","2" put the partner email
                // at SubItems[1].
                for (int i = 0; i < displayColumns.Count; i++)
                {
                    string index = displayColumns[i];
                    // Partner email
                    if ("1" == index)
                    {
                        I.SubItems[i].Text = hdr2.Certificate.Email.ToLower();
                    }
                    else if ("4" == index)
                    {
                        // My screen name
                        I.SubItems[i].Text = hdr2.ScreenNameMy;
                    }
                }

                // Collects the name for the search dialog's list, skipping duplicates.
                if (!revealedNames.Contains(hdr2.ScreenNameTheir))
                {
                    revealedNames.Add(hdr2.ScreenNameTheir);
                }

                bRet = true;
            }
            catch
            {	// Ignore parsing errors
            }

            return bRet;
        }

        /// <summary>
        /// Hands the decrypter to the reader. Codes 3 and 4 count as success and reveal the item, 6
        /// counts as success without touching the item, and any other code fails.
        /// </summary>
        private bool DecryptItem(DPHistoryFileReader reader, DPCryptPKI iDecrypter, ListViewItem lvItem)
        {
            long lRet = reader.SetDecrypter(iDecrypter);
            if (3 == lRet || 4 == lRet)
            {
                RevealSessionInfo(reader, lvItem);
                return true;
            }
            else if (6 == lRet)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// After a new decrypter works, items at image 0 whose sender certificate ID equals the
        /// decrypter's certificate ID move to image 1 with a new tooltip. Nothing is decrypted
        /// here. An exception ends the scan partway and is shown.
        /// </summary>
        private void MarkOpenItems(DPCryptPKI Decrypter)
        {
            Cursor.Current = Cursors.WaitCursor;
            ListViewHistFiles.BeginUpdate();
            try
            {
                foreach (ListViewItem lvItem in ListViewHistFiles.Items)
                {
                    if (IsItemEncrypted(lvItem))
                    {
                        DPHistoryFileReader reader = (DPHistoryFileReader)lvItem.Tag;
                        IDPHistoryHeader1 hdr1 = reader.ReadHeader1();
                        DPCertContext SenderCert = hdr1.Certificate;
                        if (SenderCert.CertID == Decrypter.Cert.CertID)
                        {
                            lvItem.ImageIndex = 1;
                            lvItem.ToolTipText = Resources.IDS_ITEMOPEN;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, exp.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ListViewHistFiles.EndUpdate();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Tries the cached decrypters first. If none works, it shows the multi-certificate notice
        /// (only when some are already cached) and tries a fresh decrypter. A fresh decrypter that
        /// succeeds is cached and used to mark matching items. With View set, a success also opens
        /// the transcript. Errors are shown and the method returns false.
        /// </summary>
        private bool RevealItem(ListViewItem I, bool View)
        {
            bool bRev = false;
            try
            {
                DPHistoryFileReader reader = (DPHistoryFileReader)I.Tag;
                foreach (DPCryptPKI item in decryptorArray)
                {
                    bRev = DecryptItem(reader, item, I);
                    if (bRev)
                    {
                        break;
                    }
                }

                if (!bRev)
                {
                    if (decryptorArray.Count > 0)
                    {
                        DisplayMultiCertDlg();
                    }

                    DPCryptPKI Decrypter = new DPCryptPKIClass();
                    bRev = DecryptItem(reader, Decrypter, I);
                    if (bRev)
                    {
                        decryptorArray.Add(Decrypter);
                        MarkOpenItems(Decrypter);
                    }
                }

                if (bRev)
                {
                    if (View)
                    {
                        DisplayData(reader);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bRev;
        }

        /// <summary>
        /// Returns true only when exactly one item was selected and it revealed. RevealAll_Click
        /// and the decryptor's completion handler use that result to chain a full reveal.
        /// </summary>
        private bool RevealSelectedItems()
        {
            ListView.SelectedListViewItemCollection collection = ListViewHistFiles.SelectedItems;

            bool bViewable = (1 == collection.Count);

            if (collection.Count >= 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                ListViewHistFiles.BeginUpdate();
                foreach (ListViewItem I in collection)
                {
                    if (!RevealItem(I, false))
                    {
                        bViewable = false;
                    }
                }
                ListViewHistFiles.EndUpdate();
                Cursor.Current = Cursors.Default;
            }

            UpdateControls();
            return bViewable;
        }

        #region Event Handlers

        /// <summary>
        /// Every selection change refreshes the buttons and the details panel.
        /// </summary>
        private void ListViewHistFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Clicking the sorted column flips its order; clicking another column sorts it ascending.
        /// </summary>
        private void ListViewHistFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            ListViewHistFiles.Sort();
        }

        /// <summary>
        /// Only the left button opens the item.
        /// </summary>
        private void ListViewHistFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                View_Click(sender, e);
            }
        }

        /// <summary>
        /// The menu is rebuilt on every opening from the cursor position and the current selection.
        /// </summary>
        private void histFilesContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            histFilesContextMenu.SuspendLayout();
            histFilesContextMenu.Items.Clear();

            Point P = ListViewHistFiles.PointToClient(Cursor.Position);
            ListViewItem I = ListViewHistFiles.GetItemAt(P.X, P.Y);
            bool onItem = (I != null);
            if (onItem)
            {
                // The cursor point must also lie inside the item's bounds to count as being on an
                // item.
                onItem = I.Bounds.Contains(P);
            }

            if (onItem)
            {
                ListView.SelectedListViewItemCollection collection = ListViewHistFiles.SelectedItems;
                // One selected item gets View, Reveal or View ID depending on its state, Delete
                // and Reveal All. Several selected items get only Reveal and Delete. Clicks away
                // from any item get the column picker.
                if (1 == collection.Count)
                {
                    histFilesContextMenu.Items.Add(Resources.IDS_VIEW, null, View_Click);
                    if (!IsItemRevealed(collection[0]))
                    {
                        histFilesContextMenu.Items.Add(Resources.IDS_REVEAL, null, Reveal_Click);
                    }
                    else
                    {
                        histFilesContextMenu.Items.Add(Resources.IDS_VIEWID, null, ViewId_Click);
                    }
                    histFilesContextMenu.Items.Add(Resources.IDS_DELETE, null, Delete_Click);
                    histFilesContextMenu.Items.Add("-");
                    histFilesContextMenu.Items.Add(Resources.IDS_REVEALALL, null, RevealAll_Click);
                }
                else if (1 < collection.Count)
                {
                    histFilesContextMenu.Items.Add(Resources.IDS_REVEAL, null, Reveal_Click);
                    histFilesContextMenu.Items.Add(Resources.IDS_DELETE, null, Delete_Click);
                }
            }
            else
            {
                histFilesContextMenu.Items.Add(Resources.IDS_PICKCOLUMNS, null, PickColumns_Click);
            }

            histFilesContextMenu.ResumeLayout();

            // An empty menu, for example on an item while nothing is selected, is cancelled and
            // does not open.
            e.Cancel = (0 == histFilesContextMenu.Items.Count);
        }

        /// <summary>
        /// Enter opens the item, Delete removes it, and F5 reloads the list.
        /// </summary>
        private void ListViewHistFiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                View_Click(sender, e);
            }
            else if (Keys.Delete == e.KeyCode)
            {
                Delete_Click(sender, e);
            }
            else if (Keys.F5 == e.KeyCode)
            {
                this.CollectFiles();
            }
        }

        /// <summary>
        /// Index 0 is the entry loaded from resources and clears the email filter; higher indexes
        /// filter by the chosen email. A new BasicFilter is made only when none exists, so an
        /// existing AdvancedFilter keeps its dates when the email changes.
        /// </summary>
        private void cbAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iItem = cbAccounts.SelectedIndex;
            if (-1 == iItem)
            {
                return; // Skip the filtering if we are clearing out the combo list
            }
            if (null == filter)
            {
                if (iItem > 0)
                {
                    filter = new BasicFilter(cbAccounts.Items[iItem].ToString());
                }
            }
            else
            {
                string filterString = (iItem > 0) ? cbAccounts.Items[iItem].ToString() : null;
                filter.EmailAddress = filterString;
            }
            CollectFiles();
        }

        /// <summary>
        /// The dialog is preloaded with the current dates when a date filter is set. On OK,
        /// applying wraps the current email in a new AdvancedFilter, while not applying drops the
        /// dates but keeps the email. The dialog's history path is adopted and the list is
        /// reloaded.
        /// </summary>
        private void btAdvFilter_Click(object sender, EventArgs e)
        {
            AdvFilterForm AdvFilter;
            if (filter is AdvancedFilter)
            {
                AdvancedFilter af = (AdvancedFilter)filter;
                AdvFilter = new AdvFilterForm(HistoryPath, af.MinDate, af.MaxDate);
            }
            else
            {
                AdvFilter = new AdvFilterForm(HistoryPath);
            }

            DialogResult result = AdvFilter.ShowDialog(this);
            if (DialogResult.OK == result)
            {
                if (AdvFilter.ApplyFilter)
                {
                    string emailFilter = (filter != null) ? filter.EmailAddress : null;
                    this.filter = new AdvancedFilter(emailFilter, AdvFilter.MinDate, AdvFilter.MaxDate);
                }
                else if (this.filter != null)
                {
                    this.filter = new BasicFilter(this.filter.EmailAddress);
                }
                HistoryPath = AdvFilter.GetHistoryPath();
                CollectFiles();
            }
        }

        /// <summary>
        /// Reveals and opens only when exactly one item is selected; double-click and Enter also
        /// arrive here.
        /// </summary>
        private void View_Click(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection collection = ListViewHistFiles.SelectedItems;
            if (1 == collection.Count)
            {
                RevealItem(collection[0], true);
            }
            UpdateControls();
        }

        /// <summary>
        /// Shows the session IDs from both headers of the single selected item.
        /// </summary>
        private void ViewId_Click(object sender, EventArgs e)
        {
            try
            {
                ListView.SelectedListViewItemCollection collection = ListViewHistFiles.SelectedItems;
                if (1 != collection.Count)
                {
                    return;
                }

                ListViewItem I = collection[0];
                DPHistoryFileReader reader = (DPHistoryFileReader)I.Tag;
                IDPHistoryHeader1 hdr1 = reader.ReadHeader1();
                IDPHistoryHeader2 hdr2 = reader.GetHeader2();

                SessionIdForm dlgSessionID = new SessionIdForm(hdr1.SessionID, hdr2.SessionID);
                dlgSessionID.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks first, with No as the default button, then deletes each file from disk before
        /// removing its item. An error ends the loop, and files already deleted stay deleted.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection collection = ListViewHistFiles.SelectedItems;
            if (collection.Count >= 1)
            {
                string sConfirm = (1 == collection.Count) ? Resources.IDS_CONFIRM_DEL : Resources.IDS_CONFIRM_MULTIDEL;
                string sCaption = Resources.IDS_DEL_CAPTION;
                if (DialogResult.Yes == MessageBox.Show(sConfirm, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ListViewHistFiles.BeginUpdate();
                    try
                    {
                        foreach (ListViewItem I in collection)
                        {
                            DPHistoryFileReader reader = (DPHistoryFileReader)I.Tag;
                            File.Delete(reader.FullFileName);
                            I.Remove();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    ListViewHistFiles.EndUpdate();
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void Reveal_Click(object sender, EventArgs e)
        {
            RevealSelectedItems();
        }

        /// <summary>
        /// Reveals the selection first, so a decrypter is found or created. If that single item
        /// revealed, the remaining items are decrypted in the background.
        /// </summary>
        private void RevealAll_Click(object sender, EventArgs e)
        {
            bool bViewable = RevealSelectedItems();
            if (bViewable)
            {
                RevealFiles();
            }
        }

        /// <summary>
        /// Both the split button and its Find entry open the dialog. A new search starts at the
        /// focused item, not after it.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            SearchForm fSearch = new SearchForm(revealedNames);
            DialogResult result = fSearch.ShowDialog(this);
            if (DialogResult.OK == result)
            {
                StartSearch(fSearch.SearchString, fSearch.CaseSensitive, fSearch.FilterString, fSearch.SearchDirection, false);
            }
        }

        /// <summary>
        /// Repeats the last successful search, starting one step past the focused item.
        /// </summary>
        private void findNextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (null != lastSearchData)
            {
                StartSearch(lastSearchData.SearchString, lastSearchData.CaseSensitive, lastSearchData.FilterString, lastSearchData.SearchDirection, true);
            }
        }

        private void Configuration_Click(object sender, EventArgs e)
        {
            ConfigurationForm cfgForm = new ConfigurationForm();
            cfgForm.ShowDialog(this);
        }

        private void Help_Click(object sender, EventArgs e)
        {
            try
            {
                config.LaunchChmHelp("1_1_3_7_6.html");
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, exp.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The new column list is saved to the registry first; if saving fails, the list keeps its
        /// old columns. Then the columns are added in the new order and every item's sub-items are
        /// rebuilt.
        /// </summary>
        private void PickColumns_Click(object sender, EventArgs e)
        {
            ColumnPickerForm selector = new ColumnPickerForm(this.allColumns, this.displayColumns);
            if (selector.ShowDialog(this) == DialogResult.OK)
            {
                string[] columns = selector.SelectedColumns;
                try
                {
                    // Save this to the user's configuration
                    RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\DigitalPersona\\Applications\\PrivacyManager");
                    key.SetValue("WLMHistoryColumns", columns, RegistryValueKind.MultiString);

                    Cursor.Current = Cursors.WaitCursor;
                    ListViewHistFiles.BeginUpdate();
                    try
                    {
                        displayColumns.Clear();
                        displayColumns.AddRange(columns);
                        this.ListViewHistFiles.Columns.Clear();
                        foreach (string index in displayColumns)
                        {
                            this.ListViewHistFiles.Columns.Add(this.allColumns[index]);
                        }
                        foreach (ListViewItem listItem in ListViewHistFiles.Items)
                        {
                            this.SetupListItem(listItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    ListViewHistFiles.EndUpdate();
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The partner certificate comes from header 2.
        /// </summary>
        private void linkPartnerCert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ListView.SelectedListViewItemCollection collection = ListViewHistFiles.SelectedItems;
                if (1 != collection.Count)
                {
                    return;
                }

                ListViewItem I = collection[0];
                DPHistoryFileReader reader = (DPHistoryFileReader)I.Tag;
                IDPHistoryHeader2 hdr2 = reader.GetHeader2();

                DPCertGeneral CertDlg = new DPCertGeneralClass();
                CertDlg.DisplayCertificate(this, hdr2.Certificate);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// My certificate comes from header 1.
        /// </summary>
        private void linkMyCert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ListView.SelectedListViewItemCollection collection = ListViewHistFiles.SelectedItems;
                if (1 != collection.Count)
                {
                    return;
                }

                ListViewItem I = collection[0];
                DPHistoryFileReader reader = (DPHistoryFileReader)I.Tag;
                IDPHistoryHeader1 hdr1 = reader.ReadHeader1();

                DPCertGeneral CertDlg = new DPCertGeneralClass();
                CertDlg.DisplayCertificate(this, hdr1.Certificate);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts a reload unless one is already running or no account is selected. It clears the
        /// list and details, disables the controls, and runs the collector worker.
        /// </summary>
        private void CollectFiles()
        {
            if (backgroundFileCollector.IsBusy)
            {
                return;
            }

            int iItem = this.cbAccounts.SelectedIndex;
            if (-1 == iItem)
            {
                return; // Skip the collect if there nothing to select
            }

            ListViewHistFiles.Enabled = false;
            EnableToolBarControls(false);
            toolStripStatusLabel1.Text = Resources.IDS_COLLECTING;
            toolStripProgressBar1.Visible = true;

            ListViewHistFiles.BeginUpdate();
            ListViewHistFiles.Items.Clear();
            ListViewHistFiles.EndUpdate();

            ClearDetails();

            backgroundFileCollector.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and reads header 1 of each history file in HistoryPath.
        /// </summary>
        private void backgroundFileCollector_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                config.Refresh();

                StringCollection usedEmails = new StringCollection();
                ArrayList listItems = new ArrayList();

                foreach (string PathName in Directory.GetFiles(HistoryPath, "*.dpchat"))
                {
                    DPHistoryFileReader reader = new DPHistoryFileReaderClass();
                    reader.FullFileName = PathName;
                    IDPHistoryHeader1 hdr1 = reader.ReadHeader1();
                    string senderEmail = hdr1.Certificate.Email.ToLower();
                    // Every sender email is recorded whether or not the filter passes, so the
                    // account combo lists all accounts.
                    if (!usedEmails.Contains(senderEmail))
                    {
                        usedEmails.Add(senderEmail);
                    }

                    if (null == filter || filter.Satisfies(hdr1))
                    {
                        string sSenderName = "********";
                        int itemState = 0;
                        // The first cached decrypter that returns 3 or 4 reveals the item at once,
                        // using image 2 and the partner screen name.
                        foreach (DPCryptPKI decrypter in decryptorArray)
                        {
                            long lRet = reader.SetDecrypter(decrypter);
                            if (3 == lRet || 4 == lRet)
                            {
                                IDPHistoryHeader2 hdr2 = reader.GetHeader2();
                                sSenderName = hdr2.ScreenNameTheir;
                                itemState = 2;
                                break;
                            }
                        }

                        // The item text is the partner screen name or asterisks, and itemState is
                        // the image index.
                        ListViewItem lvItem = new ListViewItem(sSenderName, itemState);
                        lvItem.Tag = reader;
                        SetupListItem(lvItem);
                        listItems.Add(lvItem);
                    }
                }

                ArrayList result = new ArrayList();
                result.Add(usedEmails);
                result.Add(listItems);

                // The result is a two-element list: the emails first, then the items. On an
                // exception the message is shown and e.Result stays unset.
                e.Result = result;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the UI thread and moves the worker's items into the list.
        /// </summary>
        private void backgroundFileCollector_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            toolStripProgressBar1.Visible = false;

            // The handler is detached so rebuilding the combo does not start another collection;
            // it is reattached at the end.
            this.cbAccounts.SelectedIndexChanged -= new EventHandler(cbAccounts_SelectedIndexChanged);
            this.cbAccounts.BeginUpdate();
            ListViewHistFiles.BeginUpdate();
            try
            {
                ArrayList result = (ArrayList)e.Result;
                StringCollection usedEmails = (StringCollection)result[0];
                ArrayList listItems = (ArrayList)result[1];
                // revealedNames is rebuilt from the new items.
                this.revealedNames.Clear();
                for (int i = 0; i < listItems.Count; i++)
                {
                    ListViewItem lvItem = (ListViewItem)listItems[i];
                    if (IsItemRevealed(lvItem) && !revealedNames.Contains(lvItem.Text))
                    {
                        revealedNames.Add(lvItem.Text);
                    }
                    ListViewHistFiles.Items.Add(lvItem);
                }

                // Entry 0 is kept and the rest are replaced with the sorted emails. The previous
                // choice is then selected again by value.
                string selectedAccount = (string)cbAccounts.SelectedItem;
                while (cbAccounts.Items.Count > 1)
                {
                    cbAccounts.Items.RemoveAt(1);
                }

                ArrayList emailArray = ArrayList.Adapter(usedEmails);
                emailArray.Sort();
                for (int i = 0; i < emailArray.Count; i++)
                {
                    cbAccounts.Items.Add(emailArray[i]);
                }

                cbAccounts.SelectedItem = selectedAccount;
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, exp.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Sorting applies the current column and order to the new items.
            ListViewHistFiles.Sort();
            ListViewHistFiles.EndUpdate();

            cbAccounts.EndUpdate();
            cbAccounts.SelectedIndexChanged += new EventHandler(cbAccounts_SelectedIndexChanged);

            toolStripStatusLabel1.Text = Resources.IDS_READY;
            EnableToolBarControls(true);
            ListViewHistFiles.Enabled = true;
            ListViewHistFiles.Focus();
        }

        /// <summary>
        /// Starts a background decrypt of every unrevealed item using the cached decrypters. It is
        /// ignored while one is already running.
        /// </summary>
        private void RevealFiles()
        {
            if (backgroundDecryptor.IsBusy)
            {
                return;
            }

            ListViewHistFiles.Enabled = false;
            EnableToolBarControls(false);
            toolStripStatusLabel1.Text = Resources.IDS_DECRYPTING;
            toolStripProgressBar1.Visible = true;

            // Collect the items that need revealing. This collection will be examined on the other
            // thread instead of the ListView to prevent problems with accessing it on two threads.

            ArrayList listReaders = new ArrayList();

            foreach (ListViewItem lvItem in ListViewHistFiles.Items)
            {
                if (!IsItemRevealed(lvItem))
                {
                    DPHistoryFileReader reader = (DPHistoryFileReader)lvItem.Tag;
                    listReaders.Add(reader);
                }
            }

            backgroundDecryptor.RunWorkerAsync(listReaders);
        }

        /// <summary>
        /// The worker only attaches a decrypter to each reader. For each reader, the cached
        /// decrypters are tried in order until one returns 3, 4 or 6. List items are updated later
        /// on the UI thread.
        /// </summary>
        private void backgroundDecryptor_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ArrayList listReaders = (ArrayList)e.Argument;

                foreach (DPHistoryFileReader reader in listReaders)
                {
                    foreach (DPCryptPKI decrypter in decryptorArray)
                    {
                        long lRet = reader.SetDecrypter(decrypter);
                        if (3 == lRet ||
                            6 == lRet ||
                            4 == lRet)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For each item still unrevealed, RevealSessionInfo reads header 2. The first item that
        /// fails is selected and revealed through RevealSelectedItems, which may create a new
        /// decrypter. If that succeeds, RevealFiles runs again, so the cycle repeats until every
        /// item reveals or one cannot.
        /// </summary>
        private void backgroundDecryptor_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            toolStripProgressBar1.Visible = false;

            Cursor.Current = Cursors.WaitCursor;
            ListViewHistFiles.BeginUpdate();

            int firstToPick = -1;
            try
            {
                foreach (ListViewItem I in ListViewHistFiles.Items)
                {
                    if (!IsItemRevealed(I))
                    {
                        DPHistoryFileReader reader = (DPHistoryFileReader)I.Tag;
                        if (!RevealSessionInfo(reader, I) && -1 == firstToPick)
                        {
                            firstToPick = I.Index;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ListViewHistFiles.EndUpdate();
            Cursor.Current = Cursors.Default;

            toolStripStatusLabel1.Text = Resources.IDS_READY;
            EnableToolBarControls(true);

            ListViewHistFiles.Enabled = true;
            ListViewHistFiles.Focus();

            if (-1 != firstToPick)
            {
                ListViewHistFiles.SelectedIndices.Clear();
                ListViewHistFiles.SelectedIndices.Add(firstToPick);
                ListViewHistFiles.FocusedItem = ListViewHistFiles.Items[firstToPick];
                ListViewHistFiles.EnsureVisible(firstToPick);

                bool bViewable = RevealSelectedItems();
                if (bViewable)
                {
                    RevealFiles();
                }
            }
        }

        /// <summary>
        /// Ignored while a search is running. Clears lastSearchData and disables Find Next until a
        /// hit, then builds the SearchData snapshot on the UI thread before starting the worker.
        /// </summary>
        private void StartSearch(string sSearchString, bool bCaseSensitive, string sFilterString, int iSearchDirection, bool bFindNext)
        {
            if (backgroundSearcher.IsBusy)
            {
                return;
            }

            this.findNextToolStripMenuItem.Enabled = false;
            lastSearchData = null;

            ListViewHistFiles.Enabled = false;
            EnableToolBarControls(false);
            toolStripStatusLabel1.Text = Resources.IDS_SEARCHING;
            toolStripProgressBar1.Visible = true;

            SearchData data = new SearchData(sSearchString, bCaseSensitive, sFilterString, iSearchDirection, ListViewHistFiles, bFindNext);

            backgroundSearcher.RunWorkerAsync(data);
        }

        /// <summary>
        /// The worker returns the list index of the first matching item in scan order, or -1 when
        /// none matches.
        /// </summary>
        private void backgroundSearcher_DoWork(object sender, DoWorkEventArgs e)
        {
            int index = -1;
            try
            {
                SearchData data = (SearchData)e.Argument;

                // For a case-insensitive search both the query and the text are lowercased.
                string sSearchString = data.CaseSensitive ? data.SearchString : data.SearchString.ToLower();

                foreach (KeyValuePair<int, DPHistoryFileReader> pair in data.Readers)
                {
                    try
                    {
                        DPHistoryFileReader reader = pair.Value;

                        // A non-empty filter string must equal the partner screen name exactly,
                        // case included.
                        if (data.FilterString.Length > 0)
                        {
                            IDPHistoryHeader2 hdr2 = reader.GetHeader2();
                            if (data.FilterString != hdr2.ScreenNameTheir)
                            {
                                continue;
                            }
                        }

                        string sTranscript = reader.DecryptData();

                        // Only the text inside the body element is searched. Example: "<html><body
                        // class=x>hi <b>there</b></body></html>" is cut to "hi <b>there</b>", and
                        // StripTags makes it "hi there".
                        Match m = Regex.Match(sTranscript, "<body[^>]*>", RegexOptions.IgnoreCase);
                        if (m.Success)
                        {
                            // "$'" is the text after the match, and "$`" below is the text before
                            // it.
                            sTranscript = m.Result("$'");
                            m = Regex.Match(sTranscript, "</body>", RegexOptions.IgnoreCase);
                            if (m.Success)
                            {
                                sTranscript = m.Result("$`");
                            }
                        }

                        string sText = StripTags(sTranscript);

                        string sSource = data.CaseSensitive ? sText : sText.ToLower();
                        if (sSource.Contains(sSearchString))
                        {
                            // lastSearchData is set only on a hit, and the completion handler then
                            // enables Find Next.
                            index = pair.Key;
                            // Save the search data and use it during the next search
                            lastSearchData = data;
                            break;
                        }
                    }
                    catch
                    {	// Ignore errors
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, Resources.IDS_GENERIC_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            e.Result = index;
        }

        /// <summary>
        /// On a hit it selects, focuses and scrolls to the item and enables Find Next, which
        /// resumes from this focused item. Otherwise it reports that nothing was found.
        /// </summary>
        private void backgroundSearcher_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            toolStripProgressBar1.Visible = false;

            int item = (int)e.Result;
            if (item >= 0)
            {
                ListViewHistFiles.SelectedIndices.Clear();
                ListViewHistFiles.SelectedIndices.Add(item);
                ListViewHistFiles.FocusedItem = ListViewHistFiles.Items[item];
                ListViewHistFiles.EnsureVisible(item);
                this.findNextToolStripMenuItem.Enabled = true;
            }
            else
            {
                MessageBox.Show(Resources.IDS_NOTFOUND, Resources.IDS_SEARCH_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            toolStripStatusLabel1.Text = Resources.IDS_READY;
            EnableToolBarControls(true);
            ListViewHistFiles.Enabled = true;
            ListViewHistFiles.Focus();
        }
        #endregion
    }
}
