/*
 * Tests of how Form1 narrows its history list. It can filter by the account combo box, by a date
 * range or another folder set in the advanced filter dialog, and by a folder saved through the
 * configuration dialog for the next form to use.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace GalriLin.Tests
{
    public class FilterTests : FormTest
    {
        [Fact]
        public void AccountFilterKeepsThatAccountsFiles()
        {
            Write(Dir, "a", Work, "2026-11-09T09:00", "Bo", "hi");
            Write(Dir, "b", Home, "2026-11-10T09:00", "Dani", "hi");
            Write(Dir, "c", Work, "2026-11-11T09:00", "Carla", "hi");
            Form1 form = Open();
            ToolStripComboBox accounts = Get<ToolStripComboBox>(form, "cbAccounts");

            // Picking the work account keeps only 'a' and 'c', newest first, and setting index 0
            // brings back the files of every account.
            accounts.SelectedItem = "ana.lind@work.example.com";
            WaitReady(form);
            Assert.Equal(new[] { "c", "a" }, Names(form));

            accounts.SelectedIndex = 0;
            WaitReady(form);
            Assert.Equal(new[] { "c", "b", "a" }, Names(form));
        }

        [Fact]
        public void DateRangeKeepsTheSessionsThatOverlapIt()
        {
            Write(Dir, "overlaps", Work, "2026-11-09T23:00", "Bo", "hi", 2);
            Write(Dir, "before", Work, "2026-11-05T09:00", "Bo", "hi");
            Write(Dir, "inside", Home, "2026-11-11T09:00", "Dani", "hi");
            Write(Dir, "after", Work, "2026-11-12T09:00", "Carla", "hi");
            Form1 form = Open();
            Answer = dlg =>
            {
                Get<CheckBox>(dlg, "cbApplyFilter").Checked = true;
                // The range runs from 10 Nov 12:00 to 11 Nov 08:00. The test expects 'overlaps'
                // (started 9 Nov 23:00) and 'inside' (11 Nov 09:00, another account) to be kept,
                // and 'before' (5 Nov) and 'after' (12 Nov) to be dropped.
                Get<DateTimePicker>(dlg, "dtpMin").Value = new DateTime(2026, 11, 10, 12, 0, 0);
                Get<DateTimePicker>(dlg, "dtpMax").Value = new DateTime(2026, 11, 11, 8, 0, 0);
                return DialogResult.OK;
            };

            Call(form, "btAdvFilter_Click");

            Assert.Equal(new[] { "inside", "overlaps" }, Names(form));
        }

        [Fact]
        public void AdvancedFilterCanListAnotherFolder()
        {
            string other = Directory.CreateDirectory(Path.Combine(Dir, "other")).FullName;
            Write(Dir, "a", Work, "2026-11-09T09:00", "Bo", "hi");
            Write(other, "b", Home, "2026-11-10T09:00", "Dani", "hi");
            Form1 form = Open();
            Answer = dlg => { Get<TextBox>(dlg, "tbHistoryPath").Text = other; return DialogResult.OK; };

            Call(form, "btAdvFilter_Click");

            // Only 'b' is listed, so the folder typed in the dialog takes the place of Dir for the
            // list instead of adding to it.
            Assert.Equal(new[] { "b" }, Names(form));
        }

        [Fact]
        public void ConfigurationStoresTheFolderForTheNextStart()
        {
            string other = Directory.CreateDirectory(Path.Combine(Dir, "other")).FullName;
            Write(Dir, "a", Work, "2026-11-09T09:00", "Bo", "hi");
            Write(other, "b", Home, "2026-11-10T09:00", "Dani", "hi");
            Form1 form = Open();
            Answer = dlg =>
            {
                Get<TextBox>(dlg, "tbHistoryPath").Text = other;
                // The folder is saved only in ConfigurationForm's btOK_Click, so the test clicks
                // the button; returning OK alone would store nothing.
                Get<Button>(dlg, "btOK").PerformClick();
                return DialogResult.OK;
            };

            Call(form, "Configuration_Click");
            form.Close();

            // The first form is closed and a new one lists only 'b', so the folder came from the
            // stored configuration.
            Assert.Equal(new[] { "b" }, Names(Open()));
        }
    }
}
