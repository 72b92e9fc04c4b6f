using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

// One window at a time: WinForms under Mono keeps its state per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalteRex.Tests
{
    /// <summary>Two secp256k1 keys with self-signed certificates, made by openssl for the run.</summary>
    static class Keys
    {
        internal static readonly string Dir = Path.Combine(Path.GetTempPath(), "ralterex-tests-" + Guid.NewGuid().ToString("N"));

        static Keys()
        {
            Directory.CreateDirectory(Dir);
            foreach (var n in new[] { "a", "b" })
            {
                Openssl("ecparam -name secp256k1 -genkey -noout -out " + n + ".key");
                Openssl("req -new -x509 -key " + n + ".key -subj /CN=RalteRex-" + n + "/O=Test/C=SA -days 30 -out " + n + ".crt");
            }
        }

        /// <summary>The base64 body of a PEM file, as a user pastes it into the window.</summary>
        internal static string Body(string file) =>
            string.Concat(File.ReadAllLines(Path.Combine(Dir, file)).Where(l => !l.StartsWith("-----")));

        internal static string File_(string name) => Path.Combine(Dir, name);

        internal static string Openssl(string args)
        {
            var p = Process.Start(new ProcessStartInfo("openssl", args)
            { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, "openssl " + args + ": " + output);
            return output;
        }

        /// <summary>True when openssl verifies the ECDSA-SHA256 signature over the raw hash bytes with the certificate's key.</summary>
        internal static bool OpensslVerifies(string cert, string hashBase64, string signatureBase64)
        {
            File.WriteAllBytes(File_("hash.bin"), Convert.FromBase64String(hashBase64));
            File.WriteAllBytes(File_("sig.der"), Convert.FromBase64String(signatureBase64));
            Openssl("x509 -in " + cert + " -pubkey -noout -out pub.pem");
            return Openssl("dgst -sha256 -verify pub.pem -signature sig.der hash.bin").Contains("Verified OK");
        }
    }

    static class Ui
    {
        /// <summary>
        /// Runs the action while answering the modal boxes it opens: message boxes are closed and their
        /// text returned; file dialogs get the given paths in turn, and are cancelled past them.
        /// </summary>
        internal static List<string> Answering(Action action, params string[] paths)
        {
            var texts = new List<string>();
            answering = true;
            try { using (Answerer(150, texts, paths)) action(); }
            finally { answering = false; }
            return texts;
        }

        static bool answering;

        /// <summary>Closes any box still open after a few seconds, so that a test fails instead of hanging.</summary>
        internal static IDisposable Guard() => Answerer(3000, null);

        static Timer Answerer(int interval, List<string> texts, params string[] paths)
        {
            var queue = new Queue<string>(paths);
            var timer = new Timer { Interval = interval };
            timer.Tick += (s, e) =>
            {
                if (texts == null && answering) return;
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts?.Add((string)Field(f.GetType(), f, "msgbox_text"));
                        f.Close();
                    }
                    else if (f.GetType().Name == "DialogForm")
                    {
                        var dialog = (FileDialog)Field(f.GetType(), f, "owner");
                        if (queue.Count == 0) { ((Button)Field(typeof(FileDialog), dialog, "cancelButton")).PerformClick(); continue; }
                        ((ComboBox)Field(typeof(FileDialog), dialog, "fileNameComboBox")).Text = queue.Dequeue();
                        ((Button)Field(typeof(FileDialog), dialog, "openSaveButton")).PerformClick();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        static object Field(Type t, object o, string name) =>
            t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        internal static string ReadQr(Image image) =>
            new ZXing.BarcodeReader { Options = { PureBarcode = true } }.Decode((Bitmap)image)?.Text;
    }

    static class Xml
    {
        internal static XmlDocument Load(string path)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(new StringReader(File.ReadAllText(path)));
            return doc;
        }

        internal static string Text(XmlDocument doc, string xpath)
        {
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            ns.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");
            return doc.SelectSingleNode(xpath, ns)?.InnerText;
        }

        internal static int Count(XmlDocument doc, string localName) =>
            doc.GetElementsByTagName(localName, "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2").Count;

        /// <summary>The QR text's TLV values by tag, as UTF-8 text.</summary>
        internal static Dictionary<int, string> Tlv(string base64)
        {
            byte[] b = Convert.FromBase64String(base64);
            var tags = new Dictionary<int, string>();
            for (int i = 0; i + 1 < b.Length; i += 2 + b[i + 1])
                tags[b[i]] = Encoding.UTF8.GetString(b, i + 2, b[i + 1]);
            return tags;
        }

        /// <summary>The previous-invoice hash the window writes for a PIH number: base64 of the SHA-256 hex text.</summary>
        internal static string Pih(string number)
        {
            byte[] h = System.Security.Cryptography.SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(number));
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(string.Concat(h.Select(x => x.ToString("x2")))));
        }
    }
}
