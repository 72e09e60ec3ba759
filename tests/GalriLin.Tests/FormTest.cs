/*
 * Gives each UI test its own Form1, driven on the test thread. The constructor saves and deletes
 * the program's registry key, points the history folder at a new temp directory and starts a timer
 * that answers modal dialogs; Dispose undoes all three. Tests write history files with Write, then
 * Open the form and drive it through Call, which invokes a handler by reflection and then pumps
 * messages in WaitReady until the workers are idle and the status reads Ready. The timer answers
 * each dialog through Answer and records it in Seen, so Answer must be set before the call that
 * shows the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalriLin.Tests
{
    /// <summary>
    /// Runs Form1 as Program starts it, on a history folder of its own, with the program's registry
    /// key emptied for the test and put back afterwards. Modal dialogs are answered by a timer.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// Certificate id and email joined by a semicolon, the form Write splits; tests write files
        /// under these to give the form more than one account.
        /// </summary>
        protected const string Work = "c1a0e4f2;ana.lind@work.example.com";
        protected const string Home = "5b7d9e31;ana.lind@home.example.org";
        protected const string Foreign = "0f99d3c6;ana.lind@old.example.com";
        const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        // The host library's settings class, found through Form1's own field.
        static readonly Type ConfigClass = Type.GetType(typeof(Form1).GetField("config", Flags).FieldType.AssemblyQualifiedName.Replace("DPConfigIM,", "DPConfigIMClass,"));
        /// <summary>
        /// Read from the static field with a null target; the constructor and Dispose use it under
        /// the current user's hive.
        /// </summary>
        protected static readonly string KeyName = (string)ConfigClass.GetField("KeyName", Flags).GetValue(null);

        /// <summary>
        /// xUnit builds the class once per test, so every test gets a new GUID-named folder, which
        /// Dispose deletes with everything in it.
        /// </summary>
        protected readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        protected readonly List<string> Seen = new List<string>();
        /// <summary>
        /// Decides each dialog's result when the timer finds it; defaults to OK.
        /// </summary>
        protected Func<Form, DialogResult> Answer = dlg => DialogResult.OK;
        /// <summary>
        /// Values as found before the test, with their kinds so Dispose writes them back unchanged;
        /// null when the key did not exist, so Dispose then leaves it deleted.
        /// </summary>
        readonly Dictionary<string, Tuple<object, RegistryValueKind>> saved;
        /// <summary>
        /// A Windows Forms timer ticks on this thread only while messages are pumped, in
        /// WaitReady's DoEvents or a modal dialog's own loop, which is how it reaches a dialog a
        /// handler is blocked on.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly List<Form> forms = new List<Form>();

        protected FormTest()
        {
            // Gives the form's BackgroundWorkers a context to post completion events to, so
            // DoEvents on this thread runs them.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName))
            {
                saved = (key == null) ? null : key.GetValueNames().ToDictionary(n => n, n => Tuple.Create(key.GetValue(n), key.GetValueKind(n)));
            }
            // Deleting the key gives the form default settings; false keeps a missing key from
            // throwing.
            Registry.CurrentUser.DeleteSubKey(KeyName, false);
            SetHistoryPath(Dir);
            timer.Tick += (s, e) =>
            {
                foreach (Form dlg in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Skips the main window, hidden forms and dialogs already answered but not yet
                    // closed, so each dialog is answered and recorded once.
                    if (!(dlg is Form1) && dlg.Visible && DialogResult.None == dlg.DialogResult)
                    {
                        // Dialogs with a msgbox_text field are recorded by that text, others by
                        // caption, as type name, colon, text.
                        FieldInfo text = dlg.GetType().GetField("msgbox_text", Flags);
                        Seen.Add(dlg.GetType().Name + ": " + (text != null ? text.GetValue(dlg) : dlg.Text));
                        // Setting DialogResult ends the dialog's modal loop, so the blocked
                        // handler returns.
                        dlg.DialogResult = Answer(dlg);
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
            forms.ForEach(f => f.Dispose());
            Directory.Delete(Dir, true);
            // The key the test wrote is dropped before any saved values are written back.
            Registry.CurrentUser.DeleteSubKey(KeyName, false);
            if (saved != null)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
                {
                    foreach (var value in saved)
                    {
                        key.SetValue(value.Key, value.Value.Item1, value.Value.Item2);
                    }
                }
            }
        }

        /// <summary>Sets the history folder through the host library's setting, as the configuration dialog does.</summary>
        protected static void SetHistoryPath(string path)
        {
            // HistoryPath is set on a fresh, discarded instance, so the setting must outlive that
            // instance for Form1 to read it.
            ConfigClass.GetProperty("HistoryPath").SetValue(Activator.CreateInstance(ConfigClass), path);
        }

        /// <summary>Writes a stand-in history file, sealed with cert ("CertID;Email"), an hour long unless told.</summary>
        protected static void Write(string dir, string name, string cert, string start, string partner, string body, double hours = 1)
        {
            string[] c = cert.Split(';');
            DateTime begin = DateTime.Parse(start);
            File.WriteAllText(Path.Combine(dir, name + ".dpchat"), string.Join("\n",
                "CertID=" + c[0], "Email=" + c[1], "FriendlyName=Ana", "StartTime=" + begin.ToString("s"),
                "EndTime=" + begin.AddHours(hours).ToString("s"), "SessionID=H-" + name, "[sealed]", "ScreenNameMy=me",
                "ScreenNameTheir=" + partner, "PartnerCertID=p" + partner, "PartnerEmail=" + partner.ToLower() + "@example.net",
                "PartnerFriendlyName=" + partner, "SessionID=S-" + name, "[transcript]",
                "<html><head><title>" + partner + "</title></head><body><p>" + body + "</p></body></html>"));
        }

        /// <summary>
        /// Kept in forms so Dispose frees it; waits for the first collection to finish.
        /// </summary>
        protected Form1 Open()
        {
            Form1 form = new Form1();
            forms.Add(form);
            form.Show();
            WaitReady(form);
            return form;
        }

        /// <summary>Pumps messages until no worker runs and the status reads ready.</summary>
        protected static void WaitReady(Form1 form)
        {
            // Fails the test after 20 seconds instead of hanging.
            DateTime end = DateTime.Now.AddSeconds(20);
            // do-while pumps at least once even when already ready, so queued messages and timer
            // ticks still run.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
                Assert.True(DateTime.Now < end, "Form1 did not get ready");
            }
            // A Ready status alone is not enough: any of the three workers still busy keeps the
            // loop going.
            while (Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text != "Ready"
                || new[] { "backgroundFileCollector", "backgroundDecryptor", "backgroundSearcher" }.Any(w => Get<System.ComponentModel.BackgroundWorker>(form, w).IsBusy));
        }

        protected static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Flags).GetValue(owner);
        }

        /// <summary>Runs one of Form1's handlers as its control would, then waits for the work it starts.</summary>
        protected static void Call(Form1 form, string handler, EventArgs e = null)
        {
            // The form is the sender; a handler that shows a modal dialog blocks inside Invoke
            // until the timer answers it.
            typeof(Form1).GetMethod(handler, Flags).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
            WaitReady(form);
        }

        protected static ListView List(Form1 form)
        {
            return Get<ListView>(form, "ListViewHistFiles");
        }

        /// <summary>The listed files' names, in list order.</summary>
        protected static string[] Names(Form1 form)
        {
            // Each item's Tag exposes FullFileName; a file a.dpchat is listed as a.
            return List(form).Items.Cast<ListViewItem>().Select(i => Path.GetFileNameWithoutExtension((string)i.Tag.GetType().GetProperty("FullFileName").GetValue(i.Tag))).ToArray();
        }

        protected static ListViewItem Item(Form1 form, string name)
        {
            // A name not listed gives index -1, which the Items indexer rejects with an exception.
            return List(form).Items[Array.IndexOf(Names(form), name)];
        }

        protected static void Select(Form1 form, ListViewItem item)
        {
            // Clearing first leaves this item as the only selection; focusing it covers handlers
            // that read the focused item.
            List(form).SelectedIndices.Clear();
            item.Selected = true;
            item.Focused = true;
        }

        /// <summary>Signs in until the item opens: each sign-in offers the next certificate of the store.</summary>
        protected static void Reveal(Form1 form, ListViewItem item, string handler = "Reveal_Click")
        {
            Select(form, item);
            // Stops once the item shows image 2, after at most three calls, and the assert fails
            // the test if it never did.
            for (int i = 0; i < 3 && item.ImageIndex != 2; i++)
            {
                Call(form, handler);
            }
            Assert.Equal(2, item.ImageIndex);
        }
    }
}
