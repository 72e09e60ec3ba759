// Stand-in for the host library's sealed history files. A file in this stand-in's format is plain
// UTF-8 text: the open header as Name=value lines, a line [sealed] and the sealed header, a line
// [transcript] and the transcript (HTML) to the end of the file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace DigitalPersona.PrivacyManager
{
    public interface DPCertContext
    {
        string Email { get; }
        string CertID { get; }
        string FriendlyName { get; }
    }

    public interface IDPHistoryHeader1
    {
        DPCertContext Certificate { get; }
        DateTime StartTime { get; }
        DateTime EndTime { get; }
        string SessionID { get; }
    }

    public interface IDPHistoryHeader2
    {
        string ScreenNameMy { get; }
        string ScreenNameTheir { get; }
        DPCertContext Certificate { get; }
        string SessionID { get; }
    }

    public interface DPHistoryFileReader
    {
        string FullFileName { get; set; }
        IDPHistoryHeader1 ReadHeader1();
        IDPHistoryHeader2 GetHeader2();
        long SetDecrypter(DPCryptPKI decrypter);
        string DecryptData();
    }

    internal class CertContext : DPCertContext
    {
        public CertContext(string certId, string email, string friendlyName)
        {
            CertID = certId;
            Email = email;
            FriendlyName = friendlyName;
        }

        public string Email { get; private set; }
        public string CertID { get; private set; }
        public string FriendlyName { get; private set; }
    }

    internal class Header1 : IDPHistoryHeader1
    {
        public DPCertContext Certificate { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string SessionID { get; set; }
    }

    internal class Header2 : IDPHistoryHeader2
    {
        public string ScreenNameMy { get; set; }
        public string ScreenNameTheir { get; set; }
        public DPCertContext Certificate { get; set; }
        public string SessionID { get; set; }
    }

    public class DPHistoryFileReaderClass : DPHistoryFileReader
    {
        private DPCryptPKI decrypter;

        public string FullFileName { get; set; }

        public IDPHistoryHeader1 ReadHeader1()
        {
            Dictionary<string, string> open = ReadFile().Item1;
            return new Header1
            {
                Certificate = new CertContext(open["CertID"], open["Email"], open["FriendlyName"]),
                StartTime = DateTime.Parse(open["StartTime"], CultureInfo.InvariantCulture),
                EndTime = DateTime.Parse(open["EndTime"], CultureInfo.InvariantCulture),
                SessionID = open["SessionID"]
            };
        }

        public long SetDecrypter(DPCryptPKI decrypter)
        {
            this.decrypter = (decrypter.Cert.CertID == ReadHeader1().Certificate.CertID) ? decrypter : null;
            return (null != this.decrypter) ? 3 : 1;
        }

        public IDPHistoryHeader2 GetHeader2()
        {
            Dictionary<string, string> sealedPart = Unsealed().Item2;
            return new Header2
            {
                ScreenNameMy = sealedPart["ScreenNameMy"],
                ScreenNameTheir = sealedPart["ScreenNameTheir"],
                Certificate = new CertContext(sealedPart["PartnerCertID"], sealedPart["PartnerEmail"], sealedPart["PartnerFriendlyName"]),
                SessionID = sealedPart["SessionID"]
            };
        }

        public string DecryptData()
        {
            return Unsealed().Item3;
        }

        private Tuple<Dictionary<string, string>, Dictionary<string, string>, string> Unsealed()
        {
            if (null == decrypter)
            {
                throw new InvalidOperationException("No certificate that fits this file has signed in.");
            }
            return ReadFile();
        }

        /// <summary>
        /// Reads the whole file and closes it: the open header, the sealed header and the transcript.
        /// </summary>
        private Tuple<Dictionary<string, string>, Dictionary<string, string>, string> ReadFile()
        {
            const string sealedMark = "\n[sealed]\n";
            const string transcriptMark = "\n[transcript]\n";
            string text = File.ReadAllText(FullFileName).Replace("\r\n", "\n");
            int iSealed = text.IndexOf(sealedMark, StringComparison.Ordinal);
            int iTranscript = text.IndexOf(transcriptMark, StringComparison.Ordinal);
            if (iSealed < 0 || iTranscript < iSealed)
            {
                throw new FormatException(FullFileName + " is not a history file.");
            }
            int iSealedStart = iSealed + sealedMark.Length;
            return Tuple.Create(ReadValues(text.Substring(0, iSealed)),
                ReadValues(text.Substring(iSealedStart, iTranscript - iSealedStart)),
                text.Substring(iTranscript + transcriptMark.Length));
        }

        private static Dictionary<string, string> ReadValues(string lines)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in lines.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = line.IndexOf('=');
                if (i <= 0)
                {
                    throw new FormatException("Not a Name=value line: " + line);
                }
                values[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
            return values;
        }
    }
}
