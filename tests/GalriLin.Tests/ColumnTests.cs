/*
 * Tests of Form1's history list columns. It opens newest first, and clicking the Start column
 * toggles the date order. The column picker's choice is stored in the registry and read again when
 * a new form opens.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace GalriLin.Tests
{
    public class ColumnTests : FormTest
    {
        [Fact]
        public void ListStartsNewestFirstAndAStartClickSortsByDate()
        {
            Write(Dir, "long", Work, "2025-12-20T10:00", "Bo", "hi", 24 * 40);
            Write(Dir, "short", Work, "2026-01-09T10:00", "Carla", "hi");
            Form1 form = Open();
            Assert.Equal(new[] { "short", "long" }, Names(form));

            // Display column 1 is Start while the default columns 0, 2 and 3 are shown. The first
            // click puts the earlier start, 'long', first, and the second click turns it back to
            // newest first.
            Call(form, "ListViewHistFiles_ColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "long", "short" }, Names(form));

            Call(form, "ListViewHistFiles_ColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "short", "long" }, Names(form));
        }

        [Fact]
        public void PickedColumnsAreShownAndKept()
        {
            Write(Dir, "a", Work, "2026-11-09T09:00", "Bo", "hi");
            Form1 form = Open();
            Answer = dlg =>
            {
                CheckedListBox columns = Get<CheckedListBox>(dlg, "clbColumns");
                // Before any change, the picker checks columns 0, 2 and 3 of the eight.
                Assert.Equal(new[] { "0", "2", "3" }, Enumerable.Range(0, 8).Where(columns.GetItemChecked).Select(i => i.ToString()));
                // Unchecking 3 and checking 5 and 6 leaves 0, 2, 5 and 6, which both the registry
                // value and the header order must follow.
                columns.SetItemChecked(3, false);
                columns.SetItemChecked(5, true);
                columns.SetItemChecked(6, true);
                return DialogResult.OK;
            };

            Call(form, "PickColumns_Click");

            string[] shown = { "Partner", "Start", "My email", "Certificate ID" };
            Assert.Equal(new[] { "0", "2", "5", "6" }, Registry.CurrentUser.OpenSubKey(KeyName).GetValue("WLMHistoryColumns"));
            Assert.Equal(shown, List(form).Columns.Cast<ColumnHeader>().Select(c => c.Text));
            // After the change, sub-items 2 and 3 of the first row hold the email and certificate
            // ID read from that file.
            Assert.Equal("ana.lind@work.example.com c1a0e4f2", List(form).Items[0].SubItems[2].Text + " " + List(form).Items[0].SubItems[3].Text);
            form.Close();

            // A second form shows the same headers, so the choice is read back from the registry.
            Assert.Equal(shown, List(Open()).Columns.Cast<ColumnHeader>().Select(c => c.Text));
        }
    }
}
