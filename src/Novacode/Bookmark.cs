using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace Novacode
{
    /// <summary>
    /// Represents a bookmark in a Docx document.
    /// </summary>
    class Bookmark
    {
        /// <summary>
        /// Sets or gets the name of this bookmark.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the parent Paragraph of this Bookmark.
        /// </summary>
        public Paragraph Paragraph { get; set; }
    }
}
