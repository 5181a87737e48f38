using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyleNix
{
    public partial class Form1
    {
        internal ToolStripMenuItem AboutItem;

        partial void AddHelpItems()
        {
            AboutItem = new ToolStripMenuItem();
            AboutItem.Name = "AboutItem";
            // Texts come from Form1's resources under the item's name, so Form1.de.resx can
            // translate them.
            new ComponentResourceManager(typeof(Form1)).ApplyResources(AboutItem, AboutItem.Name);
            AboutItem.Click += AboutItem_Click;
            HelpMenu.DropDownItems.Add(AboutItem);
        }

        private void AboutItem_Click(object sender, EventArgs e)
        {
            // The About dialog is disposed once its modal run ends.
            using (AboutForm dlg = new AboutForm(Icon))
            {
                dlg.ShowDialog(this);
            }
        }
    }
}
