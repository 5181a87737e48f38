using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Answers the modal windows a handler opens, on the UI thread: a file dialog gets the next
    /// queued path and its OK button, a message box is read and closed, any other window is
    /// handed to OnWindow (or closed).
    /// </summary>
    internal sealed class ModalDriver : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 150 };
        private readonly HashSet<Form> known = new HashSet<Form>();
        public readonly Queue<string> Paths = new Queue<string>();
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Windows = new List<string>();
        public Func<Form, bool> OnWindow;

        public ModalDriver(params Form[] ignore)
        {
            foreach (Form f in ignore)
                known.Add(f);
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (known.Contains(f) || !f.Visible)
                    continue;
                known.Add(f);
                string type = f.GetType().Name;
                if (type == "MessageBoxForm")
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(text != null ? Convert.ToString(text.GetValue(f)) : f.Text);
                    f.Close();
                }
                else if (f.Controls.Find("fileNameComboBox", true).Length > 0 || AllControls(f).OfType<ComboBox>().Any() && type.Contains("Dialog"))
                {
                    string path = Paths.Count > 0 ? Paths.Dequeue() : null;
                    Windows.Add(f.Text);
                    if (path == null)
                    {
                        f.Close();
                        continue;
                    }
                    ComboBox name = AllControls(f).OfType<ComboBox>().First(c => c.Name == "fileNameComboBox" || c.DropDownStyle == ComboBoxStyle.DropDown);
                    name.Text = path;
                    Button ok = AllControls(f).OfType<Button>().First(b => b.Name == "openSaveButton" || b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open");
                    ok.PerformClick();
                }
                else
                {
                    Windows.Add(f.Text);
                    if (OnWindow == null || !OnWindow(f))
                        f.Close();
                }
            }
        }

        public static IEnumerable<Control> AllControls(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in AllControls(x))
                    yield return y;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
