/*
 * Starts the program: it turns on visual styles, runs a license check, and only if that check
 * passes shows a splash form and runs the main form's message loop. The check reads the saved key
 * from application settings and passes it by reference to AppLicenseGate.Ensure. Afterwards it
 * writes the key back to settings if it changed, so settings are read before the gate and updated
 * after it. A failure to read settings counts as having no saved key, and a failure to save is
 * ignored.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace CyleNix
{
    [StandardModule]
    internal sealed class launcher
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.DoEvents();

            // When the gate returns false, Main simply returns, so no form is created and the
            // process ends.
            if (AppKeyGate())
            {
                // The splash form is shown modeless before Application.Run, so it is on screen
                // while Form1 is being constructed; nothing here closes it.
                SplashForm form = new SplashForm();
                form.Show();
                Application.Run(new Form1());
            }
        }

        /// <summary>
        /// Runs AppLicenseGate before Form1 is constructed, pre-filled with the
        /// license key saved in the settings. On success a changed key is
        /// persisted. Returns False to abort launch.
        /// </summary>
        private static bool AppKeyGate()
        {
            bool result;
            try
            {
                string licenseKey = "";
                try
                {
                    licenseKey = My.MySettingsProperty.Settings.LicenseKey;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    // An unreadable setting is treated the same as an empty one, so Ensure still
                    // runs and can ask for a key.
                    licenseKey = "";
                    ProjectData.ClearProjectError();
                }

                // Settings may hold null, which is turned into an empty string before it is passed
                // by reference to Ensure.
                if (licenseKey == null)
                    licenseKey = "";

                if (!AppLicenseGate.Ensure("Selravio PDF Editor", ref licenseKey, true, false))
                {
                    result = false;
                    return result;
                }

                if (Operators.CompareString(licenseKey, "", false) != 0)
                {
                    try
                    {
                        // Only the saved side is trimmed and uppercased, so a saved " abc "
                        // compared with a returned "ABC" counts as unchanged and is not rewritten.
                        if (Operators.CompareString(Microsoft.VisualBasic.Strings.Trim(My.MySettingsProperty.Settings.LicenseKey).ToUpper(), licenseKey, false) != 0)
                        {
                            My.MySettingsProperty.Settings.LicenseKey = licenseKey;
                            My.MySettingsProperty.Settings.Save();
                        }
                    }
                    catch (Exception ex2)
                    {
                        ProjectData.SetProjectError(ex2);
                        ProjectData.ClearProjectError();
                    }
                }

                result = true;
            }
            catch (Exception ex3)
            {
                // Any other exception, including one thrown from Ensure, aborts the launch instead
                // of crashing it.
                ProjectData.SetProjectError(ex3);
                result = false;
                ProjectData.ClearProjectError();
            }
            return result;
        }
    }
}
