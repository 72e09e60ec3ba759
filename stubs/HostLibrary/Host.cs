// Stand-in for the host library's sign-in, settings, help viewer and certificate dialog.
// Signing in takes the next certificate of the store certificates.txt beside this assembly, one
// "CertID;Email;FriendlyName" a line; help and certificates are shown in message boxes.
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DigitalPersona.PrivacyManager
{
    public interface DPCryptPKI
    {
        DPCertContext Cert { get; }
    }

    public class DPCryptPKIClass : DPCryptPKI
    {
        private static int nextCert = 0;

        /// <summary>
        /// Signs in as a user who picks the next certificate of the store at each prompt.
        /// </summary>
        public DPCryptPKIClass()
        {
            string[] store = File.ReadAllLines(Path.Combine(DPConfigIMClass.AssemblyFolder, "certificates.txt"));
            string[] certs = Array.FindAll(store, line => line.Trim().Length > 0);
            if (0 == certs.Length)
            {
                throw new InvalidOperationException("The certificate store holds no certificate.");
            }
            string[] fields = certs[nextCert++ % certs.Length].Split(';');
            Cert = new CertContext(fields[0].Trim(), fields[1].Trim(), fields[2].Trim());
        }

        public DPCertContext Cert { get; private set; }
    }

    public interface DPConfigIM
    {
        string HistoryPath { get; set; }
        void Refresh();
        void LaunchChmHelp(string topic);
    }

    public class DPConfigIMClass : DPConfigIM
    {
        private const string KeyName = "Software\\DigitalPersona\\Applications\\PrivacyManager";
        private string historyPath;

        internal static string AssemblyFolder
        {
            get { return Path.GetDirectoryName(new Uri(typeof(DPConfigIMClass).Assembly.CodeBase).LocalPath); }
        }

        public DPConfigIMClass()
        {
            Refresh();
        }

        public string HistoryPath
        {
            get
            {
                return historyPath;
            }
            set
            {
                Registry.CurrentUser.CreateSubKey(KeyName).SetValue("HistoryPath", value, RegistryValueKind.String);
                historyPath = value;
            }
        }

        public void Refresh()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName, false);
            string path = (null != key) ? key.GetValue("HistoryPath") as string : null;
            historyPath = path ?? Path.Combine(AssemblyFolder, "History");
        }

        public void LaunchChmHelp(string topic)
        {
            MessageBox.Show("Help topic " + topic, "Help");
        }
    }

    public interface DPCertGeneral
    {
        void DisplayCertificate(IWin32Window owner, DPCertContext cert);
    }

    public class DPCertGeneralClass : DPCertGeneral
    {
        public void DisplayCertificate(IWin32Window owner, DPCertContext cert)
        {
            MessageBox.Show(owner, cert.Email + "\n" + cert.FriendlyName + "\n" + cert.CertID, "Certificate");
        }
    }
}
