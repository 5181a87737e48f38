using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyleNix;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        private static Form OpenLicenceDialog()
        {
            // The licence dialog is found by the suffix of its title.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text.EndsWith(" - Licence"));
        }

        [Fact]
        public void StartRefusesAMadeUpKeyAndEndsOnExit()
        {
            List<string> errorLines = new List<string>();
            bool mainWindowSeen = false;
            int formsLeft = -1;
            UiThread.Run(() =>
            {
                Form last = null;
                // A WinForms Timer ticks on the UI thread inside whatever message loop runs there,
                // modal ones too, so it can drive the dialogs that launcher.Main opens.
                Timer driver = new Timer { Interval = 200 };
                driver.Tick += (s, e) =>
                {
                    mainWindowSeen |= Application.OpenForms.OfType<Form1>().Any();
                    Form dlg = OpenLicenceDialog();
                    // last keeps a dialog from being handled again on later ticks; only a new
                    // dialog instance counts as another round of the check.
                    if (dlg == null || dlg == last)
                        return;
                    last = dlg;
                    // The error is the label drawn in Firebrick; it is empty on the first showing.
                    errorLines.Add(dlg.Controls.OfType<Label>().Single(l => l.ForeColor == Color.Firebrick).Text);
                    if (errorLines.Count == 1)
                    {
                        // A made-up key that LicKey refuses. The second dialog is cancelled, which
                        // must end Main before any Form1 appears.
                        dlg.Controls.OfType<TextBox>().Single().Text = "ABCD-1234-EFGH-5678";
                        ((Button)dlg.AcceptButton).PerformClick();
                    }
                    else
                    {
                        ((Button)dlg.CancelButton).PerformClick();
                    }
                };
                driver.Start();
                launcher.Main();
                driver.Stop();
                // Zero open forms after Main returns means nothing is left behind by the refusal.
                formsLeft = Application.OpenForms.Count;
            });
            Assert.Equal(2, errorLines.Count);
            Assert.Equal("", errorLines[0]);
            Assert.Equal("This licence key is not valid for this program (or it has expired or was blocked).", errorLines[1]);
            Assert.False(mainWindowSeen);
            Assert.Equal(0, formsLeft);
        }

        // What launcher.Main does once AppKeyGate has passed: splash, then Form1.
        [Fact]
        public void BehindTheGateTheSplashGivesWayToForm1WithItsMenus()
        {
            // Clears a language choice that an earlier test may have kept, so it does not decide
            // the menu texts asserted below.
            CyleNix.My.MySettingsProperty.Settings.GUILanguageID = "";
            string[] menus = null;
            bool splashOpen = true;
            bool statusBar = false;
            int formsLeft = -1;
            UiThread.Run(() =>
            {
                // The splash comes first, as in launcher.Main; by the time Form1's Shown work
                // runs, the splash must be gone.
                new SplashForm().Show();
                Form1 main = new Form1();
                main.Shown += (s, e) => main.BeginInvoke(new Action(() =>
                {
                    splashOpen = Application.OpenForms.OfType<SplashForm>().Any();
                    menus = main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                    statusBar = main.Controls.OfType<StatusStrip>().Single().Visible;
                    main.ExitItem.PerformClick();
                }));
                Application.Run(main);
                formsLeft = Application.OpenForms.Count;
            });
            Assert.False(splashOpen);
            Assert.Equal(new[] { "&File", "&Sign", "&Language", "&Help" }, menus);
            Assert.True(statusBar);
            Assert.Equal(0, formsLeft);
        }

        [Fact]
        public void LanguageMenuSwitchesTheTextsAndKeepsTheChoice()
        {
            string german = null, english = null, kept = null;
            UiThread.Run(() =>
            {
                using (Form1 main = new Form1())
                {
                    main.Show();
                    // as the invoice editor leaves it once opened
                    SignConfig.LangOverride = "en";
                    main.GermanItem.PerformClick();
                    german = main.FileMenu.Text + "|" + main.HelpMenu.Text + "|" + main.EditorItem.Text + "|" + main.SignMenu.Text;
                    kept = CyleNix.My.MySettingsProperty.Settings.GUILanguageID;
                    main.EnglishItem.PerformClick();
                    english = main.FileMenu.Text + "|" + main.HelpMenu.Text + "|" + main.EditorItem.Text + "|" + main.SignMenu.Text;
                    main.Close();
                }
            });
            // The choice is persisted, so it is reset and saved for later tests and starts.
            SignConfig.LangOverride = "";
            CyleNix.My.MySettingsProperty.Settings.GUILanguageID = "";
            CyleNix.My.MySettingsProperty.Settings.Save();
            Assert.Equal("&Datei|&Hilfe|Rechnungseditor...|&Signieren", german);
            Assert.Equal("de", kept);
            Assert.Equal("&File|&Help|Invoice editor...|&Sign", english);
        }

        [Fact]
        public void WindowSizeAndPositionAreKeptForTheNextStart()
        {
            Rectangle reopened = Rectangle.Empty;
            UiThread.Run(() =>
            {
                using (Form1 main = new Form1())
                {
                    main.Show();
                    // Set after Show, so what is kept comes from the close and not from the form's
                    // start values.
                    main.Bounds = new Rectangle(40, 50, 700, 500);
                    main.Close();
                }
                using (Form1 main = new Form1())
                {
                    main.Show();
                    reopened = main.Bounds;
                    main.Close();
                }
            });
            // Resets and saves the kept size and place, so later tests do not open at these
            // bounds.
            CyleNix.My.MySettingsProperty.Settings.MainFormSize = Point.Empty;
            CyleNix.My.MySettingsProperty.Settings.MainFormLocation = Point.Empty;
            CyleNix.My.MySettingsProperty.Settings.Save();
            Assert.Equal(new Rectangle(40, 50, 700, 500), reopened);
        }
    }
}
