using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CyleNix
{
    /// <summary>
    /// The plain splash shown by launcher.Main while Form1 is built: the product name and version.
    /// Form1 closes it once it shows.
    /// </summary>
    public class SplashForm : Form
    {
        public SplashForm()
        {
            Assembly asm = typeof(SplashForm).Assembly;
            // This is null when the assembly has no product attribute, and the name label then
            // falls back to the assembly's simple name.
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));

            Label name = new Label();
            name.Dock = DockStyle.Fill;
            name.TextAlign = ContentAlignment.MiddleCenter;
            name.ForeColor = Color.White;
            name.Font = new Font(FontFamily.GenericSansSerif, 22f, FontStyle.Bold);
            name.Text = product != null ? product.Product : asm.GetName().Name;

            Label version = new Label();
            version.Dock = DockStyle.Bottom;
            version.Height = 28;
            version.TextAlign = ContentAlignment.MiddleCenter;
            version.ForeColor = Color.White;
            version.Text = asm.GetName().Version.ToString();

            Name = "SplashForm";
            Text = name.Text;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = GuiTheme.Navy;
            ClientSize = new Size(420, 180);
            // The Fill label is added first because WinForms docks later-added controls first. The
            // Bottom version strip takes its 28 pixels and the name fills the rest.
            Controls.Add(name);
            Controls.Add(version);
        }
    }
}
