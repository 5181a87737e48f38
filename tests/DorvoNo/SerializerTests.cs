using System.IO;
using System.Xml.Serialization;
using DorvoNo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Not in the viewer collection, so xUnit may run it alongside those tests.
    /// </summary>
    public class DorvoSerializerTests
    {
        [Fact]
        public void ContainerIsWrittenCompressedAndReadBackWithItsFlags()
        {
            var ms = new MemoryStream();
            DorvoSamples.FourPages().Save(ms);
            byte[] pdf = ms.ToArray();

            byte[] container = Serializer.get_Serializer(pdf);

            // Packed: smaller than its XML, and the XML holds the flags, both allowing.
            byte[] xml = Compress.DecompressByte(container);
            // The container is the compressed form of the XML; DecompressByte unpacks it.
            Assert.True(container.Length < xml.Length);
            var props = (SerializedProperties)new XmlSerializer(typeof(SerializedProperties)).Deserialize(new StringReader(StringHelper.ByteArrayToTextString(ref xml)));
            Assert.True(props.ExportAllowed);
            Assert.True(props.PrintingAllowed);

            int info = 0;
            byte[] back = null;
            // A compressed container comes back with info 1 and the PDF byte for byte.
            Assert.True(Serializer.DeSerialize(container, ref info, ref back));
            Assert.Equal(1, info);
            Assert.Equal(pdf, back);
        }

        [Fact]
        public void UncompressedContainerWithoutInfoIsRefused()
        {
            // Written as plain XML, never compressed.
            var props = new SerializedProperties { PDF_Bytes = new byte[] { 1, 2, 3 }, DoNotAllowPrint = true };
            var writer = new StringWriter();
            new XmlSerializer(typeof(SerializedProperties)).Serialize(writer, props);
            string text = writer.ToString();
            byte[] raw = StringHelper.TextStringToByteArray(ref text);

            // Starts at -1, so the 0 below shows that DeSerialize set it.
            int info = -1;
            byte[] back = null;
            // Refused: info is set to 0 and back stays null.
            Assert.False(Serializer.DeSerialize(raw, ref info, ref back));
            Assert.Equal(0, info);
            Assert.Null(back);
        }
    }
}
