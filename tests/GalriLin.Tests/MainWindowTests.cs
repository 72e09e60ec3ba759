/*
 * Checks Form1's main list against history files written before it opens: the listing at start,
 * delete with confirmation, refresh on F5 and the help command.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalriLin.Tests
{
    public class MainWindowTests : FormTest
    {
        [Fact]
        public void StartListsEachFileLockedAndOffersEachAccount()
        {
            Write(Dir, "a", Work, "2026-11-09T09:00", "Bo", "hi");
            Write(Dir, "b", Home, "2026-11-10T09:00", "Dani", "hi");
            Write(Dir, "c", Work, "2026-11-11T09:00", "Carla", "hi");
            Form1 form = Open();

            // Before any sign-in every item hides its partner as ******** and shows image 0.
            Assert.All(List(form).Items.Cast<ListViewItem>(), i => Assert.Equal(new[] { "********", "0" }, new[] { i.Text, i.ImageIndex.ToString() }));
            Assert.Equal(3, List(form).Items.Count);
            // Three files but two accounts: each appears once after All accounts, home before
            // work, not in file order.
            Assert.Equal(new object[] { "All accounts", "ana.lind@home.example.org", "ana.lind@work.example.com" },
                Get<ToolStripComboBox>(form, "cbAccounts").Items.Cast<object>());
            // Start-up shows no dialog.
            Assert.Empty(Seen);
        }

        [Fact]
        public void DeleteRemovesTheFileOnlyWhenConfirmed()
        {
            Write(Dir, "a", Work, "2026-11-09T09:00", "Bo", "hi");
            Form1 form = Open();
            Select(form, Item(form, "a"));

            // Answering No leaves both the file and its list item.
            Answer = dlg => DialogResult.No;
            Call(form, "Delete_Click");
            Assert.True(File.Exists(Path.Combine(Dir, "a.dpchat")));
            Assert.Single(List(form).Items);

            Answer = dlg => DialogResult.Yes;
            Call(form, "Delete_Click");
            Assert.False(File.Exists(Path.Combine(Dir, "a.dpchat")));
            Assert.Empty(List(form).Items);
            // Each Delete_Click asked once, so two dialogs in all.
            Assert.Equal(2, Seen.Count);
        }

        [Fact]
        public void F5CollectsAgain()
        {
            Write(Dir, "a", Work, "2026-11-09T09:00", "Bo", "hi");
            Form1 form = Open();
            // Written after opening, so only the F5 refresh can list it.
            Write(Dir, "b", Home, "2026-11-10T09:00", "Dani", "hi");

            Call(form, "ListViewHistFiles_KeyDown", new KeyEventArgs(Keys.F5));

            Assert.Equal(2, List(form).Items.Count);
        }

        [Fact]
        public void HelpOpensTheTopic()
        {
            Form1 form = Open();

            Call(form, "Help_Click");

            // Exactly one dialog appears, and its text carries the help topic's file name.
            Assert.Contains("1_1_3_7_6.html", Assert.Single(Seen));
        }
    }
}
