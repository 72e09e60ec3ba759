/*
 * Exercises the search dialog and find-next over three revealed transcripts. The constructor
 * writes carla, bo and dani under one certificate, listed newest first in that order, and reveals
 * them all. Search starts each search from the top item and fills the search dialog through
 * Answer, accepting any other dialog unchanged.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalriLin.Tests
{
    public class SearchTests : FormTest
    {
        readonly Form1 form;

        public SearchTests()
        {
            Write(Dir, "carla", Work, "2026-11-12T09:00", "Carla", "the lunch is late");
            Write(Dir, "bo", Work, "2026-11-11T09:00", "Bo", "Lunch at noon?");
            Write(Dir, "dani", Work, "2026-11-10T09:00", "Dani", "<i title=\"quiet\">ok</i>");
            form = Open();
            Reveal(form, List(form).Items[0], "RevealAll_Click");
        }

        void Search(string text, bool matchCase = false, string partner = null)
        {
            // Selecting the top item makes each search begin at Carla.
            Select(form, List(form).Items[0]);
            Answer = dlg =>
            {
                if (!(dlg is SearchForm))
                {
                    return DialogResult.OK;
                }
                Get<TextBox>(dlg, "tbSearch").Text = text;
                Get<CheckBox>(dlg, "cbCaseSensitive").Checked = matchCase;
                // A null partner means the All partners entry.
                Get<ComboBox>(dlg, "cbPartner").SelectedItem = partner ?? "All partners";
                return DialogResult.OK;
            };
            Call(form, "btSearch_Click");
        }

        string Found
        {
            // Single fails unless exactly one item is selected.
            get { return List(form).SelectedItems.Cast<ListViewItem>().Single().Text; }
        }

        bool FindNextEnabled
        {
            get { return Get<ToolStripMenuItem>(form, "findNextToolStripMenuItem").Enabled; }
        }

        [Fact]
        public void SearchSelectsTheFirstHitAndFindNextTheSecond()
        {
            Search("lunch");
            // Case is ignored by default, so Carla's lower-case lunch is the first hit and Bo's
            // Lunch the next.
            Assert.Equal("Carla", Found);
            Assert.True(FindNextEnabled);

            Call(form, "findNextToolStripMenuItem_Click");
            Assert.Equal("Bo", Found);
        }

        [Fact]
        public void AWordInNoTextIsNotFoundNorOneOnlyInATag()
        {
            Search("zebra");
            // quiet appears only in the title attribute of dani's i tag, which the search does not
            // match.
            Search("quiet");

            // Only message-box entries are compared; each failed search reports once.
            Assert.Equal(new[] { "MessageBoxForm: The text was not found.", "MessageBoxForm: The text was not found." }, Seen.Where(s => s.StartsWith("MessageBox")));
            // After a failed search Find Next stays off.
            Assert.False(FindNextEnabled);
        }

        [Fact]
        public void MatchCaseAndThePartnerFilterSkipOtherTranscripts()
        {
            // Match case skips Carla's lower-case lunch.
            Search("Lunch", matchCase: true);
            Assert.Equal("Bo", Found);

            // Without match case Carla would be hit first; the Bo filter skips her.
            Search("lunch", partner: "Bo");
            Assert.Equal("Bo", Found);
        }
    }
}
