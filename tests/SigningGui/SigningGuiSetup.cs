using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using CyleNix;

namespace Tests
{
    /// <summary>
    /// What the signing window tests share: the run behind the licence check (LicKey refuses every
    /// key, so the process-wide licence cache of AlviNia is set as a successful check would set it),
    /// the test certificate in CurrentUser\My, signing.xml kept aside, and the answering of modal
    /// windows (message boxes, dialogs) that the code opens.
    /// </summary>
    internal sealed class SigningGuiSetup : IDisposable
    {
        private readonly string savedXml;
        public readonly X509Certificate2 Certificate;
        public readonly string Folder = SignedPdf.NewFolder();

        public SigningGuiSetup()
        {
            AlviNia.ZUGFeRDCache.SomethingIsLicensed = true;
            savedXml = File.Exists(SignConfig.ConfigPath()) ? File.ReadAllText(SignConfig.ConfigPath()) : null;
            File.Delete(SignConfig.ConfigPath());
            // No file: Load keeps the fields; each test sets those it needs.
            SignConfig.Load();
            SignConfig.Method = "local";
            SignConfig.CertSerial = "";
            SignConfig.TSAURL = "";

            Certificate = new X509Certificate2(File.ReadAllBytes(TestCertificates.SignerPfxPath), TestCertificates.Password, X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.UserKeySet);
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(Certificate);
            store.Close();
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Mono's store keeps no key: it takes the one in the key container named by the certificate.
                using (RSACryptoServiceProvider key = new RSACryptoServiceProvider(MonoKeyContainer()))
                {
                    key.ImportParameters(((RSA)Certificate.PrivateKey).ExportParameters(true));
                    key.PersistKeyInCsp = true;
                }
            }
        }

        private CspParameters MonoKeyContainer()
        {
            byte[] tbs = Org.BouncyCastle.Security.DotNetUtilities.FromX509Certificate(Certificate).GetTbsCertificate();
            return new CspParameters { KeyContainerName = BitConverter.ToString(SHA256.Create().ComputeHash(tbs)).Replace("-", "") };
        }

        public string Pdf(string name)
        {
            return SignedPdf.Make(Path.Combine(Folder, name));
        }

        public void Dispose()
        {
            AlviNia.ZUGFeRDCache.SomethingIsLicensed = false;
            if (savedXml != null)
                File.WriteAllText(SignConfig.ConfigPath(), savedXml);
            else
                File.Delete(SignConfig.ConfigPath());
            SignConfig.Load();
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(Certificate);
            store.Close();
            if (Type.GetType("Mono.Runtime") != null)
            {
                using (RSACryptoServiceProvider key = new RSACryptoServiceProvider(MonoKeyContainer()))
                    key.PersistKeyInCsp = false;
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Runs the UI loop until the condition holds or the seconds are over.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return condition();
        }
    }

    /// <summary>
    /// Answers the modal windows opened on this UI thread: a message box is read (Texts) and
    /// closed; any other modal form goes to the handler given (which closes it when done).
    /// </summary>
    internal sealed class ModalAnswers : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 150 };
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private readonly Func<Form, bool> handler;
        public readonly List<string> Texts = new List<string>();

        public ModalAnswers(Func<Form, bool> handler = null)
        {
            this.handler = handler;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Visible || !f.Modal || handled.Contains(f))
                    continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    handled.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Texts.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.Close();
                }
                else if (handler != null && handler(f))
                {
                    handled.Add(f);
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
