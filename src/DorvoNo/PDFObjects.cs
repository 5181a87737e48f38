/*
 * Declares an empty internal class in the DorvoNo namespace, with no members.
 */
namespace DorvoNo
{
    internal class PDFObjects
    {
    }
}
