/*
 * Tests signing in to locked history files: what one reveal shows and unlocks, the transcript and
 * session-id views, the certificate links, reveal-all and the kept don't-show-again choice. The
 * constructor writes five files before each test, two under Work, two under Home and one under
 * Foreign, with start times that put dan first and eli last in the list.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace GalriLin.Tests
{
    public class RevealTests : FormTest
    {
        public RevealTests()
        {
            // The body mixes a tag and an entity so the transcript view shows which one is
            // stripped.
            Write(Dir, "bo", Work, "2026-11-09T09:00", "Bo", "<b>Bo:</b> Lunch &amp; budget?");
            Write(Dir, "carla", Work, "2026-11-10T09:00", "Carla", "hi");
            Write(Dir, "dani", Home, "2026-11-11T09:00", "Dani", "hi");
            Write(Dir, "dan", Home, "2026-11-12T09:00", "Dan", "hi");
            Write(Dir, "eli", Foreign, "2025-01-01T09:00", "Eli", "hi");
        }

        [Fact]
        public void RevealShowsThePartnerAndOpensTheCertificatesOtherFiles()
        {
            Form1 form = Open();

            Reveal(form, Item(form, "bo"));

            Assert.Equal("Bo", Item(form, "bo").Text);
            Assert.Equal("Bo (bo@example.net)", Get<TextBox>(form, "tbPartner").Text);
            Assert.Equal("me (ana.lind@work.example.com)", Get<TextBox>(form, "tbMe").Text);
            // carla shares bo's certificate and changes to image 1; dani, under Home, keeps image
            // 0.
            Assert.Equal(1, Item(form, "carla").ImageIndex);
            Assert.Equal(0, Item(form, "dani").ImageIndex);
        }

        [Fact]
        public void ViewShowsTheTranscriptWithoutTags()
        {
            Form1 form = Open();
            Reveal(form, Item(form, "bo"));
            string shown = null;
            // The text is read while the dialog is still open, then Cancel closes it.
            Answer = dlg => { shown = Get<TextBox>(dlg, "tbTranscript").Text; return DialogResult.Cancel; };

            Call(form, "View_Click");

            // The title Bo, then the paragraph with the b tags removed; the &amp; entity stays as
            // written.
            Assert.Equal("BoBo: Lunch &amp; budget?", shown);
        }

        [Fact]
        public void ViewIdShowsBothSessionIds()
        {
            Form1 form = Open();
            Reveal(form, Item(form, "bo"));
            string shown = null;
            Answer = dlg => { shown = Get<TextBox>(dlg, "tbHeaderId").Text + " " + Get<TextBox>(dlg, "tbSealedId").Text; return DialogResult.OK; };

            Call(form, "ViewId_Click");

            // H-bo comes from the header and S-bo from the sealed section, as Write lays them out.
            Assert.Equal("H-bo S-bo", shown);
        }

        [Fact]
        public void LinksShowThePartnersAndMyCertificate()
        {
            Form1 form = Open();
            Reveal(form, Item(form, "bo"));

            Call(form, "linkPartnerCert_LinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Call(form, "linkMyCert_LinkClicked", new LinkLabelLinkClickedEventArgs(null));

            // Seen keeps call order, so the partner's dialog comes first and mine second.
            Assert.Contains("bo@example.net", Seen[0]);
            Assert.Contains("ana.lind@work.example.com", Seen[1]);
        }

        [Fact]
        public void RevealAllOpensEveryFileOfTheUsersCertificatesAndWarnsOnce()
        {
            Form1 form = Open();

            // Items[0] is dan, the newest file.
            Reveal(form, List(form).Items[0], "RevealAll_Click");

            // Newest first; eli's file under Foreign stays hidden.
            Assert.Equal(new[] { "Dan", "Dani", "Carla", "Bo", "********" }, List(form).Items.Cast<ListViewItem>().Select(i => i.Text));
            // Other dialogs may appear, but MultiCertForm shows only once.
            Assert.Single(Seen, s => s.StartsWith("MultiCertForm"));
        }

        [Fact]
        public void DontShowAgainIsKept()
        {
            // Ticks the box on whatever dialog appears, then accepts it.
            Answer = dlg => { Get<CheckBox>(dlg, "cbDontShowAgain").Checked = true; return DialogResult.OK; };
            Form1 form = Open();
            Reveal(form, Item(form, "bo"));
            Reveal(form, Item(form, "dani"));
            // Revealing files under both accounts showed one dialog in all.
            Assert.Single(Seen);
            // The choice is stored under the program's key as 1.
            Assert.Equal(1, Registry.CurrentUser.OpenSubKey(KeyName).GetValue("WLMHistoryNoMultiCertDlg"));
            form.Close();

            // A new form reads the stored value and shows no further dialog, so Seen still holds
            // one entry.
            form = Open();
            Reveal(form, Item(form, "bo"));
            Reveal(form, Item(form, "dani"));
            Assert.Single(Seen);
        }
    }
}
