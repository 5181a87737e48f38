using System.IO;
using System.Windows.Forms;
using DorvoNo;
using PdfSharp.Pdf.Security;
using Xunit;

namespace Tests
{
    [Collection("DorvoNo viewer")]
    public class DorvoOpenErrorTests
    {
        [Fact]
        public void EncryptedFileRaisesDocumentIsEncryptedAndOpensWithItsPassword()
        {
            var doc = DorvoSamples.FourPages();
            // Saved encrypted, so opening the file needs the user password.
            doc.SecuritySettings.UserPassword = "secret";
            doc.SecuritySettings.OwnerPassword = "owner";
            ((PdfStandardSecurityHandler)doc.SecurityHandler).SetEncryptionToV2With128Bits();
            string file = Path.Combine(DorvoSamples.Dir(), "encrypted.pdf");
            doc.Save(file);
            using (var viewer = new PDFControl())
            {
                int encrypted = 0;
                string pass = null;
                viewer.DocumentIsEncrypted += () => encrypted++;
                viewer.Open_Pass += p => pass = p;

                // Without the password the open fails, raises DocumentIsEncrypted once and leaves
                // no pages.
                Assert.False(viewer.OpenPDF(file));
                Assert.Equal(1, encrypted);
                Assert.Equal(0, viewer.Pages);

                Assert.True(viewer.OpenPDF(file, "secret"));
                // The event fires on every open of the file, the successful one included.
                Assert.Equal(2, encrypted);
                Assert.Equal("secret", pass);
                Assert.Equal(4, viewer.Pages);
                Assert.NotNull(viewer.Panel1.BackgroundImage);
            }
        }

        [Fact]
        public void DamagedFileIsRefusedAndKeepsTheOpenDocument()
        {
            string good = DorvoSamples.FourPagesFile();
            string damaged = Path.Combine(DorvoSamples.Dir(), "damaged.pdf");
            // A header, a catalog whose Pages reference points at object 9, which is never
            // written, and a trailer cut short.
            File.WriteAllBytes(damaged, System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj << /Type /Catalog /Pages 9 0 R >>\ntrailer <<"));
            using (var viewer = new PDFControl())
            {
                int notEncrypted = 0;
                viewer.DocumentIsNotEncrypted += () => notEncrypted++;
                Assert.True(viewer.OpenPDF(good));

                Assert.False(viewer.OpenPDF(damaged));
                // DocumentIsNotEncrypted fires for the failed open as well, so the count is 2.
                Assert.Equal(2, notEncrypted);
                // The failed open keeps the earlier file and its pages.
                Assert.Equal(good, viewer.CurrentFile);
                Assert.Equal(4, viewer.Pages);
            }
        }
    }
}
