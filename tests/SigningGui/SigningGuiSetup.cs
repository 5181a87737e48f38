using System;
using System.IO;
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
    /// the test certificate in CurrentUser\My, signing.xml kept aside, (modal windows are answered
    /// by tests/Editor's ModalDriver).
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
}
