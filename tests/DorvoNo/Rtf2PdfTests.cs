using System.Linq;
using System.Windows.Forms;
using DorvoNo;
using UglyToad.PdfPig;
using Xunit;

namespace Tests
{
    [Collection("DorvoNo viewer")]
    public class DorvoRtf2PdfTests
    {
        [Fact]
        public void RtfTextBecomesPdfWhoseTextReadsBack()
        {
            // \fs24 is 12 pt, since RTF counts font size in half-points; \b and \b0 turn bold on
            // and off.
            byte[] pdf = RTF2PDF.get_PDF(@"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs24\b Invoice 4711\b0\par Thank you for your order.\par}");

            Assert.NotNull(pdf);
            using (var doc = PdfDocument.Open(pdf))
            {
                Assert.Equal(1, doc.NumberOfPages);
                // 595 points is the width of an A4 page; compared to whole points.
                Assert.Equal(595, doc.GetPage(1).Width, 0);
                string[] words = doc.GetPage(1).GetWords().Select(w => w.Text).ToArray();
                Assert.Equal(new[] { "Invoice", "4711", "Thank", "you", "for", "your", "order." }, words);
                // each line in its style: the bold one in a bold font, the next in a regular one
                Assert.Contains("Bold", doc.GetPage(1).Letters.First().FontName);
                Assert.DoesNotContain("Bold", doc.GetPage(1).Letters.Last().FontName);
                Assert.Equal("Selravio PDF Reader", doc.Information.Creator);
                // The producer only has to contain the name, not equal it.
                Assert.Contains("Selravio PDF Reader", doc.Information.Producer);
            }
        }

        // a box's formatting goes into the PDF and stays in the box
        [Fact]
        public void RichTextBoxKeepsItsFormattingInThePdfAndInTheBox()
        {
            using (var box = new RichTextBox())
            {
                box.Rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs24\b Invoice 4711\b0\par Thank you for your order.\par}";
                // Read before the conversion, so the last check shows that get_PDF leaves the
                // box's RTF unchanged.
                string rtf = box.Rtf;
                byte[] pdf = RTF2PDF.get_PDF(box);
                using (var doc = PdfDocument.Open(pdf))
                    Assert.Contains("Bold", doc.GetPage(1).Letters.First().FontName);
                Assert.Equal(rtf, box.Rtf);
            }
        }

        [Fact]
        public void EmptyRtfGivesNoPdf()
        {
            // An RTF without text gives null, not an empty PDF.
            Assert.Null(RTF2PDF.get_PDF(@"{\rtf1\ansi }"));
        }
    }
}
