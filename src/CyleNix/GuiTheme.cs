/*
 * Restyles a WinForms control tree with one fixed palette and one shared set of fonts. Apply
 * builds the fonts once, tints a root Form and walks every descendant through ApplyTo. ApplyTo
 * picks a styling helper by control type, then recurses into the control's children. Each label it
 * restyles is recorded in a static dictionary with its original and themed point sizes. FitLabels
 * later reads that dictionary to shrink auto-sized labels in half-point steps until they no longer
 * run into a neighbouring control, and Label_Disposed removes entries. Most entry points catch and
 * discard exceptions so one failing control does not stop the rest.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CyleNix
{
   /// <summary>
   /// Marked as a Visual Basic standard module, so every member is static and is reached through
   /// the type name.
   /// </summary>
   [Microsoft.VisualBasic.CompilerServices.StandardModule]
   public sealed class GuiTheme
   {
      /// <summary>
      /// Fills the buttons named in PrimaryButtons while they are enabled, and colours the text of
      /// all other buttons.
      /// </summary>
      public static readonly Color Navy = Color.FromArgb(29, 63, 132);
      public static readonly Color NavyHover = Color.FromArgb(38, 80, 160);
      public static readonly Color NavyDown = Color.FromArgb(14, 35, 82);
      /// <summary>
      /// Used only when the root passed to Apply is a Form; nested controls get PageBack or keep
      /// their own colour.
      /// </summary>
      public static readonly Color WindowBack = Color.FromArgb(244, 246, 250);
      public static readonly Color PageBack = Color.White;
      public static readonly Color TextColor = Color.FromArgb(33, 37, 45);
      /// <summary>
      /// Also serves as a trigger: a label whose text already has this colour is switched to
      /// TextColor, while group boxes and disabled primary buttons are given it.
      /// </summary>
      public static readonly Color MutedText = Color.FromArgb(95, 104, 118);
      public static readonly Color Border = Color.FromArgb(201, 206, 214);
      public static readonly Color HoverBack = Color.FromArgb(232, 239, 250);
      public static readonly Color GridLine = Color.FromArgb(225, 229, 234);
      public static readonly Color AltRow = Color.FromArgb(248, 250, 252);
      public static readonly Color Selection = Color.FromArgb(220, 232, 247);
      /// <summary>
      /// Matched against Control.Name with exact, case-sensitive string equality; these buttons get
      /// the filled accent style and recolour when Enabled changes.
      /// </summary>
      private static readonly string[] PrimaryButtons = new string[5]
      {
         "save1",
         "Button9",
         "Button3",
         "save",
         "AddItem"
      };
      /// <summary>
      /// Only labels and text boxes consult this list; combo boxes, check boxes and radio buttons
      /// with these names still get a new font.
      /// </summary>
      private static readonly string[] KeepFont = new string[1]
      {
         "TextBox1"
      };
      /// <summary>
      /// Null until EnsureFonts runs; ApplyTo and the styling helpers read its FontFamily, so they
      /// depend on Apply having called EnsureFonts first.
      /// </summary>
      private static Font _ui = (Font)null;
      /// <summary>
      /// Value is {original size, themed size} in points; an entry also marks the label as already
      /// restyled, so a later Apply does not enlarge it a second time.
      /// </summary>
      private static readonly Dictionary<Label, float[]> ThemedLabels = new Dictionary<Label, float[]>();
      private static Font _uiBold = (Font)null;
      private static Font _uiButton = (Font)null;

      /// <summary>
      /// GDI+ substitutes another family when the requested one is missing, so comparing the
      /// created font's Name to the request, ignoring case, reveals whether it is installed; any
      /// exception counts as not installed.
      /// </summary>
      private static bool FontInstalled(string family)
      {
         bool result;
         try
         {
            Font font = new Font(family, 9f);
            try
            {
               result = string.Compare(font.Name, family, true) == 0;
            }
            finally
            {
               if (font != null)
               {
                  ((IDisposable)font).Dispose();
               }
            }
         }
         catch (Exception ex)
         {
            ProjectData.SetProjectError(ex);
            ProjectData.ClearProjectError();
            result = false;
         }
         return result;
      }

      /// <summary>
      /// Does anything only while _ui is null, so baseSize takes effect on the first call alone and
      /// later calls with other sizes change nothing.
      /// </summary>
      private static void EnsureFonts(float baseSize)
      {
         if (_ui == null)
         {
            string family = "Segoe UI";
            if (!FontInstalled(family))
            {
               // Falls back to the system message-box family, so the theme still has a regular
               // face on machines without the preferred font.
               family = SystemFonts.MessageBoxFont.FontFamily.Name;
            }
            // The semibold weight lives in the family name, so it is requested with Regular style;
            // without it, the base family with Bold style stands in for both bold and button
            // fonts.
            string semibold = "Segoe UI Semibold";
            _ui = new Font(family, baseSize, FontStyle.Regular);
            if (FontInstalled(semibold))
            {
               _uiBold = new Font(semibold, baseSize, FontStyle.Regular);
               _uiButton = new Font(semibold, baseSize, FontStyle.Regular);
            }
            else
            {
               _uiBold = new Font(family, baseSize, FontStyle.Bold);
               _uiButton = new Font(family, baseSize, FontStyle.Bold);
            }
         }
      }

      /// <summary>
      /// Only the root's background may change; every descendant goes through ApplyTo. Layout is
      /// suspended for the whole walk and resumed with a layout pass, so label bounds are current
      /// before FitLabels measures overlaps.
      /// </summary>
      public static void Apply(Control root)
      {
         checked
         {
            if (root != null)
            {
               try
               {
                  EnsureFonts(9.75f);
                  root.SuspendLayout();
                  try
                  {
                     if (root is Form)
                        root.BackColor = WindowBack;
                     IEnumerator enumerator = default(IEnumerator);
                     try
                     {
                        enumerator = root.Controls.GetEnumerator();
                        while (enumerator.MoveNext())
                           ApplyTo((Control)enumerator.Current);
                     }
                     finally
                     {
                        if (enumerator is IDisposable)
                           (enumerator as IDisposable).Dispose();
                     }
                  }
                  finally
                  {
                     root.ResumeLayout(true);
                  }
                  // Runs after ResumeLayout(true) because Overlaps reads label bounds, which
                  // auto-size labels only update once layout has run.
                  FitLabels(root);
               }
               catch (Exception ex)
               {
                  ProjectData.SetProjectError(ex);
                  ProjectData.ClearProjectError();
               }
            }
         }
      }

      /// <summary>
      /// Type checks are ordered and the first match wins. The background rule for containers and
      /// the recursion into children run for every control. An exception here is swallowed inside
      /// this call, so the parent's loop moves on to the next sibling.
      /// </summary>
      private static void ApplyTo(Control c)
      {
         checked
         {
            if (c != null)
            {
               try
               {
                  bool keepFont = Array.IndexOf<string>(KeepFont, c.Name) >= 0;
                  if (c is TabPage)
                  {
                     TabPage tabPage = (TabPage)c;
                     tabPage.UseVisualStyleBackColor = false;
                     tabPage.BackColor = PageBack;
                  }
                  else if (c is MenuStrip || c is StatusStrip || c is ToolStrip)
                  {
                     StyleStrip((ToolStrip)c);
                  }
                  else if (c is Button)
                  {
                     StyleButton((Button)c);
                  }
                  else if (c is Label && !(c is LinkLabel))
                  {
                     Label label = (Label)c;
                     // The ContainsKey guard makes repeated Apply calls leave a label's size alone
                     // and attaches the Disposed handler only once.
                     if (!keepFont && !ThemedLabels.ContainsKey(label))
                     {
                        bool bold = label.Font.Bold;
                        float sizeInPoints = label.Font.SizeInPoints;
                        float themedSize = sizeInPoints;
                        // Small labels grow by 0.75pt but never past 9.75: 8.25 becomes 9.0, 9.5
                        // becomes 9.75, and 12 stays 12.
                        if (sizeInPoints < 9.75f)
                        {
                           themedSize = Math.Min(sizeInPoints + 0.75f, 9.75f);
                        }
                        FontStyle fontStyle = label.Font.Style;
                        if (bold)
                        {
                           // Bold labels take the bold face's own style (Regular for the semibold
                           // family, Bold otherwise) and keep only italic and underline from the
                           // old font; non-bold labels keep their whole style.
                           fontStyle = _uiBold.Style | (label.Font.Style & (FontStyle.Italic | FontStyle.Underline));
                        }
                        Font face;
                        if (!bold)
                        {
                           face = _ui;
                        }
                        else
                        {
                           face = _uiBold;
                        }
                        label.Font = new Font(face.FontFamily, themedSize, fontStyle);
                        // Because the themed size is never below the original, FitIn's floor, the
                        // smaller of the two, is the original size.
                        ThemedLabels[label] = new float[2] { sizeInPoints, themedSize };
                        // Removes the dictionary entry when the label goes away, so the static map
                        // stops holding disposed labels.
                        label.Disposed += Label_Disposed;
                     }
                     // Only default-looking text colours are replaced; a colour a form set on
                     // purpose is kept.
                     if (label.ForeColor == SystemColors.ControlText || label.ForeColor == Color.Black || label.ForeColor == MutedText)
                        label.ForeColor = TextColor;
                  }
                  else if (c is TextBox)
                  {
                     TextBox textBox = (TextBox)c;
                     // Keeps the point size and style weight out of it: only the family changes,
                     // always to Regular.
                     if (!keepFont)
                        textBox.Font = new Font(_ui.FontFamily, textBox.Font.SizeInPoints, FontStyle.Regular);
                     textBox.BorderStyle = BorderStyle.FixedSingle;
                     textBox.ForeColor = TextColor;
                  }
                  else if (c is ComboBox)
                  {
                     ComboBox comboBox = (ComboBox)c;
                     // Unlike the text-box branch, this branch does not consult KeepFont.
                     comboBox.Font = new Font(_ui.FontFamily, comboBox.Font.SizeInPoints, FontStyle.Regular);
                     comboBox.ForeColor = TextColor;
                  }
                  else if (c is CheckBox || c is RadioButton)
                  {
                     c.Font = new Font(_ui.FontFamily, c.Font.SizeInPoints, c.Font.Style);
                     c.ForeColor = TextColor;
                  }
                  else if (c is DataGridView)
                  {
                     StyleGrid((DataGridView)c);
                  }
                  else if (c is GroupBox)
                  {
                     c.ForeColor = MutedText;
                  }
                  // Runs after the type-specific styling and only while the background is still
                  // the system default, so panels given a custom colour keep it.
                  if ((c is UserControl || c is SplitterPanel || c is Panel || c is SplitContainer) && c.BackColor == SystemColors.Control)
                     c.BackColor = PageBack;
                  // Recursion covers the children of every control, so controls inside tab pages,
                  // group boxes, panels and user controls are themed too.
                  IEnumerator enumerator = default(IEnumerator);
                  try
                  {
                     enumerator = c.Controls.GetEnumerator();
                     while (enumerator.MoveNext())
                        ApplyTo((Control)enumerator.Current);
                  }
                  finally
                  {
                     if (enumerator is IDisposable)
                        (enumerator as IDisposable).Dispose();
                  }
               }
               catch (Exception ex)
               {
                  ProjectData.SetProjectError(ex);
                  ProjectData.ClearProjectError();
               }
            }
         }
      }

      /// <summary>
      /// Primary buttons get at least 9.75pt in the button face (8.25 becomes 9.75, 11 stays 11);
      /// others keep their size in the regular face with a one-pixel border.
      /// </summary>
      private static void StyleButton(Button b)
      {
         checked
         {
            b.FlatStyle = FlatStyle.Flat;
            b.UseVisualStyleBackColor = false;
            b.Cursor = Cursors.Hand;
            if (Array.IndexOf<string>(PrimaryButtons, b.Name) >= 0)
            {
               b.BackColor = Navy;
               b.ForeColor = Color.White;
               b.FlatAppearance.BorderSize = 0;
               b.FlatAppearance.MouseOverBackColor = NavyHover;
               b.FlatAppearance.MouseDownBackColor = NavyDown;
               b.Font = new Font(_uiButton.FontFamily, Math.Max(b.Font.SizeInPoints, 9.75f), _uiButton.Style);
            }
            else
            {
               b.BackColor = Color.White;
               b.ForeColor = Navy;
               b.FlatAppearance.BorderSize = 1;
               b.FlatAppearance.BorderColor = Border;
               b.FlatAppearance.MouseOverBackColor = HoverBack;
               b.FlatAppearance.MouseDownBackColor = Selection;
               b.Font = new Font(_ui.FontFamily, b.Font.SizeInPoints, FontStyle.Regular);
            }
            // Removing before adding keeps exactly one handler on the button, however many times
            // Apply styles it.
            b.EnabledChanged -= Button_EnabledChanged;
            b.EnabledChanged += Button_EnabledChanged;
            // Called directly so the colours match the current Enabled state right away; a primary
            // button that starts disabled is greyed without waiting for an event.
            Button_EnabledChanged(b, EventArgs.Empty);
         }
      }

      /// <summary>
      /// Only primary buttons react; secondary buttons keep the colours from StyleButton whether
      /// enabled or not.
      /// </summary>
      private static void Button_EnabledChanged(object sender, EventArgs e)
      {
         checked
         {
            try
            {
               Button button = (Button)sender;
               if (Array.IndexOf<string>(PrimaryButtons, button.Name) >= 0)
               {
                  if (button.Enabled)
                  {
                     button.BackColor = Navy;
                     button.ForeColor = Color.White;
                  }
                  else
                  {
                     button.BackColor = Color.FromArgb(214, 220, 230);
                     button.ForeColor = MutedText;
                  }
               }
            }
            catch (Exception ex)
            {
               ProjectData.SetProjectError(ex);
               ProjectData.ClearProjectError();
            }
         }
      }

      /// <summary>
      /// Sets a fixed 9pt font regardless of the strip's previous size. Only top-level items get
      /// TextColor, because drop-down sub-items are not enumerated here.
      /// </summary>
      private static void StyleStrip(ToolStrip s)
      {
         s.RenderMode = ToolStripRenderMode.Professional;
         // Each strip gets its own renderer and color table instance.
         s.Renderer = new ToolStripProfessionalRenderer(new ThemeColorTable());
         s.BackColor = Color.White;
         s.Font = new Font(_ui.FontFamily, 9f, FontStyle.Regular);
         checked
         {
            IEnumerator enumerator = default(IEnumerator);
            try
            {
               enumerator = s.Items.GetEnumerator();
               while (enumerator.MoveNext())
                  ((ToolStripItem)enumerator.Current).ForeColor = TextColor;
            }
            finally
            {
               if (enumerator is IDisposable)
                  (enumerator as IDisposable).Dispose();
            }
         }
      }

      /// <summary>
      /// EnableHeadersVisualStyles is turned off so the header colours set below are drawn instead
      /// of the system visual style. Header selection colour matches the header background, so
      /// selecting a cell does not highlight its column header.
      /// </summary>
      private static void StyleGrid(DataGridView g)
      {
         g.BackgroundColor = PageBack;
         g.BorderStyle = BorderStyle.None;
         g.GridColor = GridLine;
         g.EnableHeadersVisualStyles = false;
         g.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
         g.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
         g.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(238, 241, 245);
         g.ColumnHeadersDefaultCellStyle.ForeColor = TextColor;
         g.ColumnHeadersDefaultCellStyle.Font = new Font(_uiBold.FontFamily, 9f, _uiBold.Style);
         g.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(238, 241, 245);
         g.DefaultCellStyle.Font = new Font(_ui.FontFamily, 9f, FontStyle.Regular);
         g.DefaultCellStyle.ForeColor = TextColor;
         g.DefaultCellStyle.SelectionBackColor = Selection;
         g.DefaultCellStyle.SelectionForeColor = TextColor;
         g.AlternatingRowsDefaultCellStyle.BackColor = AltRow;
         g.RowHeadersDefaultCellStyle.BackColor = Color.FromArgb(238, 241, 245);
         g.RowHeadersDefaultCellStyle.SelectionBackColor = Selection;
      }

      /// <summary>
      /// Public so it can run again after text or layout changes; each pass resets themed labels to
      /// their themed size first, so a label shrunk earlier can grow back.
      /// </summary>
      public static void FitLabels(Control root)
      {
         try
         {
            FitIn(root);
         }
         catch (Exception ex)
         {
            ProjectData.SetProjectError(ex);
            ProjectData.ClearProjectError();
         }
      }

      private static void Label_Disposed(object sender, EventArgs e)
      {
         try
         {
            ThemedLabels.Remove((Label)sender);
         }
         catch (Exception ex)
         {
            ProjectData.SetProjectError(ex);
            ProjectData.ClearProjectError();
         }
      }

      /// <summary>
      /// For each auto-sized themed label: restore the themed size, then step down 0.5pt while it
      /// overlaps a neighbour and the next step stays at or above the original size. Example:
      /// original 8.25, themed 9.0 gives 9.0, then 8.5; the next step, 8.0, is below 8.25, so the
      /// label stops at 8.5. The 0.01 margin absorbs float rounding. Fixed-size labels are skipped
      /// because their bounds do not follow the font.
      /// </summary>
      private static void FitIn(Control parent)
      {
         IEnumerator enumerator = default(IEnumerator);
         try
         {
            enumerator = parent.Controls.GetEnumerator();
            while (enumerator.MoveNext())
            {
               Control control = (Control)enumerator.Current;
               if (control is Label && ThemedLabels.ContainsKey((Label)control))
               {
                  Label label = (Label)control;
                  if (label.AutoSize)
                  {
                     float[] sizes = ThemedLabels[label];
                     float floor = Math.Min(sizes[0], sizes[1]);
                     float themedSize = sizes[1];
                     if (Math.Abs(label.Font.SizeInPoints - themedSize) > 0.01f)
                        label.Font = new Font(label.Font.FontFamily, themedSize, label.Font.Style);
                     while (Overlaps(label) && label.Font.SizeInPoints - 0.5f >= floor - 0.01f)
                        label.Font = new Font(label.Font.FontFamily, label.Font.SizeInPoints - 0.5f, label.Font.Style);
                  }
               }
               // Recurses into containers so labels at any depth are fitted.
               if (control.HasChildren)
                  FitIn(control);
            }
         }
         finally
         {
            if (enumerator is IDisposable)
               (enumerator as IDisposable).Dispose();
         }
      }

      /// <summary>
      /// Returns true when a visible, non-label sibling starts at or right of the label's left
      /// edge, spans the label's vertical midpoint, and begins less than 2px right of the label's
      /// right edge. Labels are never tested against each other, and a label without a parent never
      /// overlaps.
      /// </summary>
      private static bool Overlaps(Label l)
      {
         checked
         {
            bool result;
            if (l.Parent == null)
            {
               result = false;
            }
            else
            {
               Rectangle bounds = l.Bounds;
               IEnumerator enumerator = default(IEnumerator);
               try
               {
                  enumerator = l.Parent.Controls.GetEnumerator();
                  while (enumerator.MoveNext())
                  {
                     Control control = (Control)enumerator.Current;
                     if (control != l && !(control is Label) && control.Visible)
                     {
                        // Integer midpoint, truncated: Top 20 and Height 17 give 28. Example: a
                        // label spanning x 10..110 and a text box with Left 111, Top 22 and Bottom
                        // 44 overlap, because 110 > 109.
                        int y = bounds.Top + (bounds.Height / 2);
                        if (control.Left >= l.Left && y >= control.Top && y <= control.Bottom && bounds.Right > control.Left - 2)
                        {
                           return true;
                        }
                     }
                  }
               }
               finally
               {
                  if (enumerator is IDisposable)
                     (enumerator as IDisposable).Dispose();
               }
               result = false;
            }
            return result;
         }
      }

      /// <summary>
      /// Flattens every strip and menu gradient to white. Hovered items and buttons use HoverBack,
      /// pressed menu items use Selection, drop-down borders use Border and separators use
      /// GridLine.
      /// </summary>
      private class ThemeColorTable : ProfessionalColorTable
      {
         public override Color MenuStripGradientBegin => Color.White;

         public override Color MenuStripGradientEnd => Color.White;

         public override Color StatusStripGradientBegin => Color.White;

         public override Color StatusStripGradientEnd => Color.White;

         public override Color ToolStripGradientBegin => Color.White;

         public override Color ToolStripGradientMiddle => Color.White;

         public override Color ToolStripGradientEnd => Color.White;

         public override Color MenuItemSelected => GuiTheme.HoverBack;

         public override Color MenuItemBorder => GuiTheme.HoverBack;

         public override Color MenuItemSelectedGradientBegin => GuiTheme.HoverBack;

         public override Color MenuItemSelectedGradientEnd => GuiTheme.HoverBack;

         public override Color MenuItemPressedGradientBegin => GuiTheme.Selection;

         public override Color MenuItemPressedGradientEnd => GuiTheme.Selection;

         public override Color ButtonSelectedHighlight => GuiTheme.HoverBack;

         public override Color ButtonSelectedGradientBegin => GuiTheme.HoverBack;

         public override Color ButtonSelectedGradientEnd => GuiTheme.HoverBack;

         public override Color ButtonSelectedBorder => GuiTheme.HoverBack;

         public override Color ToolStripDropDownBackground => Color.White;

         public override Color ImageMarginGradientBegin => Color.White;

         public override Color ImageMarginGradientMiddle => Color.White;

         public override Color ImageMarginGradientEnd => Color.White;

         public override Color MenuBorder => GuiTheme.Border;

         public override Color ToolStripBorder => Color.White;

         public override Color SeparatorDark => GuiTheme.GridLine;
      }
   }
}
