using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CyleNix
{
    public class AboutForm : Form
    {
        private const string WebsiteUrl = "https://www.product.example";
        private const string SupportMail = "support@vendor.example";

        private LinkLabel _WebLink;
        /// <summary>
        /// The setter first detaches the click handler from the previous control, then attaches it
        /// to the new one, so the wiring follows whichever LinkLabel is assigned. Removal works
        /// because a new delegate for the same instance method compares equal to the one added
        /// earlier.
        /// </summary>
        private LinkLabel WebLink
        {
            get { return _WebLink; }
            // Synchronized makes the setter lock on this form instance while it swaps the field
            // and rewires the event.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = new LinkLabelLinkClickedEventHandler(WebLink_LinkClicked);
                LinkLabel temp = _WebLink;
                if (temp != null) temp.LinkClicked -= handler;
                _WebLink = value;
                temp = _WebLink;
                if (temp != null) temp.LinkClicked += handler;
            }
        }

        private LinkLabel _MailLink;
        /// <summary>
        /// Same wiring pattern as WebLink, but for the mail link's click handler.
        /// </summary>
        private LinkLabel MailLink
        {
            get { return _MailLink; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = new LinkLabelLinkClickedEventHandler(MailLink_LinkClicked);
                LinkLabel temp = _MailLink;
                if (temp != null) temp.LinkClicked -= handler;
                _MailLink = value;
                temp = _MailLink;
                if (temp != null) temp.LinkClicked += handler;
            }
        }

        private Button _OkButton;
        /// <summary>
        /// Unlike the links, no event is wired here; the button closes the dialog through its
        /// DialogResult.
        /// </summary>
        private Button OkButton
        {
            get { return _OkButton; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _OkButton = value; }
        }

        /// <summary>
        /// Convenience constructor: passes a fixed product name and two description lines, each
        /// given to SignConfig.T as an English and a German text.
        /// </summary>
        public AboutForm(Icon AppIcon)
            : this(AppIcon, "Selravio PDF Viewer",
                SignConfig.T("View, edit and sign PDF documents and",
                             "PDF-Dokumente und ZUGFeRD- / Factur-X-"),
                SignConfig.T("ZUGFeRD / Factur-X e-invoices.",
                             "E-Rechnungen anzeigen, bearbeiten und signieren."))
        {
        }

        public AboutForm(Icon AppIcon, string ProductName,
                         string DescriptionLine1, string DescriptionLine2)
        {
            // GetEntryAssembly can return null when there is no managed entry point, so the
            // executing assembly is used as a fallback.
            Assembly asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            string copyright = AttributeText(asm, typeof(AssemblyCopyrightAttribute));
            string company = AttributeText(asm, typeof(AssemblyCompanyAttribute));
            if (string.IsNullOrEmpty(company)) company = "Selravio Limited";

            Text = SignConfig.T("About ", "Über ") + ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Font = SystemFonts.MessageBoxFont;
            AutoScaleMode = AutoScaleMode.Font;

            // No client size is set; the form grows or shrinks to fit the root panel, so the text
            // length in the chosen language decides the dialog size.
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(16, 16, 16, 14);
            if (AppIcon != null) Icon = AppIcon;

            // Root: logo (left) + content with the close button (right).
            TableLayoutPanel root = new TableLayoutPanel();
            root.AutoSize = true;
            root.ColumnCount = 2;
            // Row 0 holds the logo and the content column; row 1 holds only the OK button, placed
            // under the content column.
            root.RowCount = 2;
            root.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            root.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

            PictureBox logo = new PictureBox();
            logo.Size = new Size(56, 56);
            logo.SizeMode = PictureBoxSizeMode.Zoom;
            logo.Margin = new Padding(0, 0, 18, 0);
            // The 48-pixel logo is shown in a 56-pixel box with Zoom; with no icon the box stays
            // empty.
            logo.Image = LogoImage(AppIcon, 48);
            root.Controls.Add(logo, 0, 0);

            FlowLayoutPanel content = new FlowLayoutPanel();
            content.FlowDirection = FlowDirection.TopDown;
            content.WrapContents = false;
            content.AutoSize = true;
            content.Margin = new Padding(0);

            Label title = new Label();
            title.Text = ProductName;
            title.Font = new Font(Font.FontFamily, Font.Size + 4f, FontStyle.Bold);
            title.AutoSize = true;
            title.Margin = new Padding(0, 0, 0, 10);
            content.Controls.Add(title);

            Label descr = new Label();
            descr.AutoSize = true;
            descr.Margin = new Padding(0, 0, 0, 22);
            string line3 = string.IsNullOrEmpty(copyright) ? "" : (copyright + " ");
            descr.Text = ProductName + "\r\n" + line3 + company + "\r\n\r\n" +
                         DescriptionLine1 + "\r\n" + DescriptionLine2 + "\r\n\r\n" +
                         SignConfig.T("Questions, licensing and support", "Fragen, Lizenzen und Support") + "\r\n(" +
                         SignConfig.T("contact ", "Kontakt: ") + "support@vendor.example).";
            content.Controls.Add(descr);

            Label contactTitle = new Label();
            contactTitle.Text = SignConfig.T("Contact", "Kontakt");
            contactTitle.Font = new Font(Font, FontStyle.Bold);
            contactTitle.AutoSize = true;
            contactTitle.Margin = new Padding(0, 0, 0, 6);
            content.Controls.Add(contactTitle);

            // Contact values laid out as a two-column grid: label | value.
            TableLayoutPanel grid = new TableLayoutPanel();
            grid.AutoSize = true;
            grid.ColumnCount = 2;
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            grid.Margin = new Padding(0, 0, 0, 14);
            // Assigned through the property so the click handler is attached.
            MailLink = new LinkLabel();
            MailLink.Text = SupportMail;
            AddRow(grid, SignConfig.T("Email", "E-Mail"), MailLink);
            AddRow(grid, SignConfig.T("Phone (DE 1)", "Telefon (DE 1)"), PlainLabel("+49 555 0100 0001"));
            AddRow(grid, SignConfig.T("Phone (DE 2)", "Telefon (DE 2)"), PlainLabel("+49 555 0100 0002"));
            AddRow(grid, SignConfig.T("Hours", "Erreichbarkeit"),
                PlainLabel(SignConfig.T("CET business hours, Mon – Fri",
                                        "Mo – Fr zu den üblichen Geschäftszeiten (MEZ)")));
            AddRow(grid, SignConfig.T("Languages", "Sprachen"),
                PlainLabel(SignConfig.T("English, German", "Deutsch, Englisch")));
            content.Controls.Add(grid);

            string prefix = SignConfig.T("More on ", "Mehr auf ");
            WebLink = new LinkLabel();
            WebLink.Text = prefix + WebsiteUrl;
            WebLink.AutoSize = true;
            // Clears the default link that spans the whole text and adds one covering only the
            // URL. For the prefix "More on " (8 chars), the link starts at index 8 and its
            // LinkData carries the URL for the click handler.
            WebLink.Links.Clear();
            WebLink.Links.Add(prefix.Length, WebsiteUrl.Length, WebsiteUrl);
            WebLink.Margin = new Padding(0, 0, 0, 16);
            content.Controls.Add(WebLink);

            root.Controls.Add(content, 1, 0);

            OkButton = new Button();
            OkButton.Text = "OK";
            // Clicking the button sets the modal result and closes the dialog; as both
            // AcceptButton and CancelButton it also answers Enter and Esc.
            OkButton.DialogResult = DialogResult.OK;
            OkButton.Size = new Size(88, 28);
            OkButton.Anchor = AnchorStyles.Right;
            root.Controls.Add(OkButton, 1, 1);

            Controls.Add(root);
            AcceptButton = OkButton;
            CancelButton = OkButton;
        }

        private Label PlainLabel(string s)
        {
            Label l = new Label();
            l.Text = s;
            l.AutoSize = true;
            return l;
        }

        private void AddRow(TableLayoutPanel grid, string caption, Control value)
        {
            // The grid's row count starts at zero, so the first call fills row 0 and each later
            // call appends the next row, keeping rows in call order.
            int r = grid.RowCount;
            // checked makes an overflowing row count throw instead of wrapping to a negative
            // value.
            grid.RowCount = checked(r + 1);
            grid.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            Label c = new Label();
            c.Text = caption;
            c.AutoSize = true;
            c.ForeColor = SystemColors.GrayText;
            c.Margin = new Padding(0, 2, 12, 2);
            // The value control is resized to its content whatever control the caller passed.
            value.AutoSize = true;
            value.Margin = new Padding(0, 2, 0, 2);
            grid.Controls.Add(c, 0, r);
            grid.Controls.Add(value, 1, r);
        }

        /// <summary>
        /// Requests the 256-pixel variant of the icon (the closest available size is used),
        /// converts it to a bitmap and scales it to a square of the given size with high-quality
        /// filtering. The caller owns the returned bitmap.
        /// </summary>
        private static Image LogoImage(Icon ic, int size)
        {
            try
            {
                // A null icon returns null here without raising, so the catch block below only
                // runs for a non-null icon.
                if (ic == null) return null;
                using (Icon big = new Icon(ic, 256, 256))
                using (Bitmap src = big.ToBitmap())
                {
                    Bitmap bmp = new Bitmap(size, size);
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        g.DrawImage(src, new Rectangle(0, 0, size, size));
                    }
                    return bmp;
                }
            }
            catch (Exception)
            {
                // If scaling fails, the icon's own bitmap is returned unscaled; if that fails too,
                // the result is null.
                try { return ic.ToBitmap(); }
                catch (Exception) { return null; }
            }
        }

        private static string AttributeText(Assembly asm, Type t)
        {
            try
            {
                Attribute a = Attribute.GetCustomAttribute(asm, t);
                if (a == null) return "";
                if (a is AssemblyCopyrightAttribute) return Strings.Trim(((AssemblyCopyrightAttribute)a).Copyright);
                if (a is AssemblyCompanyAttribute) return Strings.Trim(((AssemblyCompanyAttribute)a).Company);
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// Marks the link visited only after the start call returns; on failure it shows the target
        /// and the error text in a warning box titled with the form caption.
        /// </summary>
        private void OpenLink(string target, LinkLabel link)
        {
            try
            {
                System.Diagnostics.Process.Start(target);
                link.LinkVisited = true;
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(target + "\r\n" + ex.Message, MsgBoxStyle.Exclamation, Text);
            }
        }

        private void WebLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData is the URL stored when the link range was added, converted back from object
            // to string.
            OpenLink(Conversions.ToString(e.Link.LinkData), WebLink);
        }

        private void MailLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The mail link passes a fixed mailto target instead of reading LinkData.
            OpenLink("mailto:support@vendor.example", MailLink);
        }
    }
}
