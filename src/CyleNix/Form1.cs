using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace CyleNix
{
    /// <summary>
    /// The main window, opened by launcher.Main once the licence gate has passed: a menu strip
    /// (File, Language, Help) and a status strip. The parts of the program join it with their own
    /// menu entries (each in its own partial file). Size, state and position are kept in
    /// My.Settings (MainFormSize, MainFormWindowState, MainFormLocation), the language in
    /// GUILanguageID; the texts come from Form1.resx and, per culture, Form1.de.resx.
    /// </summary>
    public partial class Form1 : Form
    {
        internal MenuStrip MainMenu;
        internal ToolStripMenuItem FileMenu;
        internal ToolStripMenuItem ExitItem;
        internal ToolStripMenuItem LanguageMenu;
        internal ToolStripMenuItem EnglishItem;
        internal ToolStripMenuItem GermanItem;
        internal ToolStripMenuItem HelpMenu;
        internal StatusStrip StatusBar;
        internal ToolStripStatusLabel StatusLabel;

        public Form1()
        {
            InitializeComponent();
            AddViewer();
            AddSigningItems();
            AddHelpItems();
            AddEditorItems();
            GuiTheme.Apply(this);
            RestoreWindow();
        }

        // Implemented by Form1.About.cs (About through AboutForm).
        partial void AddHelpItems();
        partial void AddEditorItems();

        // Implemented by Form1.Viewer.cs (the PDF viewer with its bookmarks).
        partial void AddViewer();

        // Implemented by Form1.Signing.cs (signature settings, batch signer, sign into a drawn box).
        partial void AddSigningItems();

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            MainMenu = new MenuStrip();
            FileMenu = new ToolStripMenuItem();
            ExitItem = new ToolStripMenuItem();
            LanguageMenu = new ToolStripMenuItem();
            EnglishItem = new ToolStripMenuItem();
            GermanItem = new ToolStripMenuItem();
            HelpMenu = new ToolStripMenuItem();
            StatusBar = new StatusStrip();
            StatusLabel = new ToolStripStatusLabel();
            MainMenu.SuspendLayout();
            StatusBar.SuspendLayout();
            SuspendLayout();

            MainMenu.Name = "MainMenu";
            MainMenu.Items.AddRange(new ToolStripItem[] { FileMenu, LanguageMenu, HelpMenu });
            FileMenu.Name = "FileMenu";
            FileMenu.DropDownItems.Add(ExitItem);
            ExitItem.Name = "ExitItem";
            ExitItem.Click += ExitItem_Click;
            LanguageMenu.Name = "LanguageMenu";
            LanguageMenu.DropDownItems.AddRange(new ToolStripItem[] { EnglishItem, GermanItem });
            EnglishItem.Name = "EnglishItem";
            EnglishItem.Tag = "en";
            EnglishItem.Click += LanguageItem_Click;
            GermanItem.Name = "GermanItem";
            GermanItem.Tag = "de";
            GermanItem.Click += LanguageItem_Click;
            HelpMenu.Name = "HelpMenu";
            foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { FileMenu, ExitItem, LanguageMenu, EnglishItem, GermanItem, HelpMenu })
            {
                resources.ApplyResources(item, item.Name);
            }

            StatusBar.Name = "StatusBar";
            StatusBar.Items.Add(StatusLabel);
            StatusLabel.Name = "StatusLabel";
            StatusLabel.Spring = true;
            StatusLabel.TextAlign = ContentAlignment.MiddleLeft;

            Name = "Form1";
            Text = Application.ProductName;
            ClientSize = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(StatusBar);
            Controls.Add(MainMenu);
            MainMenuStrip = MainMenu;
            Load += Form1_Load;
            FormClosing += Form1_FormClosing;
            Shown += Form1_Shown;

            MainMenu.ResumeLayout(false);
            MainMenu.PerformLayout();
            StatusBar.ResumeLayout(false);
            StatusBar.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Takes size, position and state from the settings; a size of 0, 0 (nothing saved yet)
        /// keeps the default, centred window. MainFormSize holds width and height as X and Y.
        /// </summary>
        private void RestoreWindow()
        {
            My.MySettings s = My.MySettingsProperty.Settings;
            if (s.MainFormSize.X > 0 && s.MainFormSize.Y > 0)
            {
                StartPosition = FormStartPosition.Manual;
                Location = s.MainFormLocation;
                Size = new Size(s.MainFormSize.X, s.MainFormSize.Y);
            }
            if (s.MainFormWindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            string lang = My.MySettingsProperty.Settings.GUILanguageID;
            if (Operators.CompareString(lang, "", false) != 0)
            {
                SetLanguage(lang);
            }
        }

        // The splash from launcher.Main stays up until the main window shows.
        private void Form1_Shown(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f is SplashForm)
                {
                    f.Close();
                }
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            My.MySettings s = My.MySettingsProperty.Settings;
            Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            s.MainFormWindowState = WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState;
            s.MainFormLocation = bounds.Location;
            s.MainFormSize = new Point(bounds.Width, bounds.Height);
            s.Save();
        }

        private void ExitItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LanguageItem_Click(object sender, EventArgs e)
        {
            string lang = Conversions.ToString(((ToolStripItem)sender).Tag);
            SetLanguage(lang);
            My.MySettingsProperty.Settings.GUILanguageID = lang;
            My.MySettingsProperty.Settings.Save();
        }

        /// <summary>
        /// Applies the texts of the given culture ("en", "de") through ResourceTranslator and
        /// ticks its menu entry; SignConfig.T follows it program-wide, as in the invoice editor.
        /// </summary>
        internal void SetLanguage(string lang)
        {
            SignConfig.LangOverride = lang;
            Form me = this;
            ResourceTranslator.ApplyLocale(lang, ref me);
            EnglishItem.Checked = Operators.CompareString(lang, "en", false) == 0;
            GermanItem.Checked = Operators.CompareString(lang, "de", false) == 0;
        }
    }
}
