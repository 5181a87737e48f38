using System.Diagnostics;
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CyleNix
{
    [DesignerGenerated()]
    public partial class ZUGFeRD_Form : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
    [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;


        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
    [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ZUGFeRD_Form));
            var DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SplitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.xmltab = new System.Windows.Forms.TabControl();
            this.TabPage3 = new System.Windows.Forms.TabPage();
            this.exemptionreason = new System.Windows.Forms.TextBox();
            this.vatcategory = new System.Windows.Forms.ComboBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.EnterLicense = new System.Windows.Forms.Button();
            this.vatp = new System.Windows.Forms.TextBox();
            this.Label21 = new System.Windows.Forms.Label();
            this.DuePayableAmount = new System.Windows.Forms.TextBox();
            this.TotalPrepaidAmount = new System.Windows.Forms.TextBox();
            this.GrandTotalAmount = new System.Windows.Forms.TextBox();
            this.TaxTotalAmount = new System.Windows.Forms.TextBox();
            this.TaxBasisTotalAmount = new System.Windows.Forms.TextBox();
            this.AllowanceTotalAmount = new System.Windows.Forms.TextBox();
            this.ChargeTotalAmount = new System.Windows.Forms.TextBox();
            this.LineTotalAmount = new System.Windows.Forms.TextBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.Label17 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.ddate = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.Label11 = new System.Windows.Forms.Label();
            this.paytype = new System.Windows.Forms.ComboBox();
            this.curr = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.pref = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.save1 = new System.Windows.Forms.Button();
            this.Label6 = new System.Windows.Forms.Label();
            this.inote = new System.Windows.Forms.TextBox();
            this.invdate = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.IsCopy = new System.Windows.Forms.CheckBox();
            this.doctype = new System.Windows.Forms.ComboBox();
            this.Load1 = new System.Windows.Forms.Button();
            this.TabPage4 = new System.Windows.Forms.TabPage();
            this.TabPage6 = new System.Windows.Forms.TabPage();
            this.TabPage7 = new System.Windows.Forms.TabPage();
            this.AddItem = new System.Windows.Forms.Button();
            this.ItemGrid = new System.Windows.Forms.DataGridView();
            this.TabPage8 = new System.Windows.Forms.TabPage();
            this.enablegermannotation = new System.Windows.Forms.CheckBox();
            this.Sign1 = new System.Windows.Forms.CheckBox();
            this.Button12 = new System.Windows.Forms.Button();
            this.Button11 = new System.Windows.Forms.Button();
            this.Button9 = new System.Windows.Forms.Button();
            this.Button8 = new System.Windows.Forms.Button();
            this.xml2pdf_opt = new System.Windows.Forms.TextBox();
            this.Label27 = new System.Windows.Forms.Label();
            this.Button7 = new System.Windows.Forms.Button();
            this.Label26 = new System.Windows.Forms.Label();
            this.xml2pdf_docx = new System.Windows.Forms.TextBox();
            this.Label24 = new System.Windows.Forms.Label();
            this.xml2pdf_xml = new System.Windows.Forms.TextBox();
            this.Label23 = new System.Windows.Forms.Label();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.Button4 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Button1 = new System.Windows.Forms.Button();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.save = new System.Windows.Forms.Button();
            this.TabPage5 = new System.Windows.Forms.TabPage();
            this.OptFile = new System.Windows.Forms.Button();
            this.OptionFIle = new System.Windows.Forms.TextBox();
            this.Label22 = new System.Windows.Forms.Label();
            this.Button6 = new System.Windows.Forms.Button();
            this.Button5 = new System.Windows.Forms.Button();
            this.Button3 = new System.Windows.Forms.Button();
            this.mpdf = new System.Windows.Forms.TextBox();
            this.mxml = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.languageDrop = new System.Windows.Forms.ToolStripDropDownButton();
            this.ELang = new System.Windows.Forms.ToolStripMenuItem();
            this.GLang = new System.Windows.Forms.ToolStripMenuItem();
            this.FontDialog1 = new System.Windows.Forms.FontDialog();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GermanLang = new System.Windows.Forms.ToolStripMenuItem();
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Postal1 = new CyleNix.Postal();
            this.Postal2 = new CyleNix.Postal();
            this.Account1 = new CyleNix.Account();
            this.Account2 = new CyleNix.Account();
            this.SplitContainer2.Panel1.SuspendLayout();
            this.SplitContainer2.Panel2.SuspendLayout();
            this.SplitContainer2.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.TabPage2.SuspendLayout();
            this.xmltab.SuspendLayout();
            this.TabPage3.SuspendLayout();
            this.TabPage4.SuspendLayout();
            this.TabPage6.SuspendLayout();
            this.TabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemGrid)).BeginInit();
            this.TabPage8.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.TabPage5.SuspendLayout();
            this.StatusStrip1.SuspendLayout();
            this.ContextMenuStrip1.SuspendLayout();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainer2
            // 
            resources.ApplyResources(this.SplitContainer2, "SplitContainer2");
            this.SplitContainer2.Name = "SplitContainer2";
            // 
            // SplitContainer2.Panel1
            // 
            this.SplitContainer2.Panel1.Controls.Add(this.Account1);
            // 
            // SplitContainer2.Panel2
            // 
            this.SplitContainer2.Panel2.Controls.Add(this.Account2);
            // 
            // TabControl1
            // 
            resources.ApplyResources(this.TabControl1, "TabControl1");
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Controls.Add(this.TabPage8);
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage5);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.xmltab);
            resources.ApplyResources(this.TabPage2, "TabPage2");
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.UseVisualStyleBackColor = true;
            // 
            // xmltab
            // 
            this.xmltab.Controls.Add(this.TabPage3);
            this.xmltab.Controls.Add(this.TabPage4);
            this.xmltab.Controls.Add(this.TabPage6);
            this.xmltab.Controls.Add(this.TabPage7);
            resources.ApplyResources(this.xmltab, "xmltab");
            this.xmltab.Name = "xmltab";
            this.xmltab.SelectedIndex = 0;
            // 
            // TabPage3
            // 
            this.TabPage3.Controls.Add(this.exemptionreason);
            this.TabPage3.Controls.Add(this.vatcategory);
            this.TabPage3.Controls.Add(this.Label25);
            this.TabPage3.Controls.Add(this.Label4);
            this.TabPage3.Controls.Add(this.EnterLicense);
            this.TabPage3.Controls.Add(this.vatp);
            this.TabPage3.Controls.Add(this.Label21);
            this.TabPage3.Controls.Add(this.DuePayableAmount);
            this.TabPage3.Controls.Add(this.TotalPrepaidAmount);
            this.TabPage3.Controls.Add(this.GrandTotalAmount);
            this.TabPage3.Controls.Add(this.TaxTotalAmount);
            this.TabPage3.Controls.Add(this.TaxBasisTotalAmount);
            this.TabPage3.Controls.Add(this.AllowanceTotalAmount);
            this.TabPage3.Controls.Add(this.ChargeTotalAmount);
            this.TabPage3.Controls.Add(this.LineTotalAmount);
            this.TabPage3.Controls.Add(this.Label20);
            this.TabPage3.Controls.Add(this.Label19);
            this.TabPage3.Controls.Add(this.Label18);
            this.TabPage3.Controls.Add(this.Label17);
            this.TabPage3.Controls.Add(this.Label16);
            this.TabPage3.Controls.Add(this.Label15);
            this.TabPage3.Controls.Add(this.Label14);
            this.TabPage3.Controls.Add(this.Label13);
            this.TabPage3.Controls.Add(this.ddate);
            this.TabPage3.Controls.Add(this.Label12);
            this.TabPage3.Controls.Add(this.Label11);
            this.TabPage3.Controls.Add(this.paytype);
            this.TabPage3.Controls.Add(this.curr);
            this.TabPage3.Controls.Add(this.Label10);
            this.TabPage3.Controls.Add(this.pref);
            this.TabPage3.Controls.Add(this.Label9);
            this.TabPage3.Controls.Add(this.save1);
            this.TabPage3.Controls.Add(this.Label6);
            this.TabPage3.Controls.Add(this.inote);
            this.TabPage3.Controls.Add(this.invdate);
            this.TabPage3.Controls.Add(this.Label5);
            this.TabPage3.Controls.Add(this.Label3);
            this.TabPage3.Controls.Add(this.ID);
            this.TabPage3.Controls.Add(this.Label2);
            this.TabPage3.Controls.Add(this.IsCopy);
            this.TabPage3.Controls.Add(this.doctype);
            this.TabPage3.Controls.Add(this.Load1);
            resources.ApplyResources(this.TabPage3, "TabPage3");
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.UseVisualStyleBackColor = true;
            // 
            // exemptionreason
            // 
            resources.ApplyResources(this.exemptionreason, "exemptionreason");
            this.exemptionreason.Name = "exemptionreason";
            // 
            // vatcategory
            // 
            this.vatcategory.FormattingEnabled = true;
            resources.ApplyResources(this.vatcategory, "vatcategory");
            this.vatcategory.Name = "vatcategory";
            // 
            // Label25
            // 
            resources.ApplyResources(this.Label25, "Label25");
            this.Label25.Name = "Label25";
            // 
            // Label4
            // 
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            // 
            // EnterLicense
            // 
            resources.ApplyResources(this.EnterLicense, "EnterLicense");
            this.EnterLicense.Name = "EnterLicense";
            this.EnterLicense.UseVisualStyleBackColor = true;
            // 
            // vatp
            // 
            resources.ApplyResources(this.vatp, "vatp");
            this.vatp.Name = "vatp";
            // 
            // Label21
            // 
            resources.ApplyResources(this.Label21, "Label21");
            this.Label21.Name = "Label21";
            // 
            // DuePayableAmount
            // 
            resources.ApplyResources(this.DuePayableAmount, "DuePayableAmount");
            this.DuePayableAmount.Name = "DuePayableAmount";
            // 
            // TotalPrepaidAmount
            // 
            resources.ApplyResources(this.TotalPrepaidAmount, "TotalPrepaidAmount");
            this.TotalPrepaidAmount.Name = "TotalPrepaidAmount";
            // 
            // GrandTotalAmount
            // 
            resources.ApplyResources(this.GrandTotalAmount, "GrandTotalAmount");
            this.GrandTotalAmount.Name = "GrandTotalAmount";
            // 
            // TaxTotalAmount
            // 
            resources.ApplyResources(this.TaxTotalAmount, "TaxTotalAmount");
            this.TaxTotalAmount.Name = "TaxTotalAmount";
            // 
            // TaxBasisTotalAmount
            // 
            resources.ApplyResources(this.TaxBasisTotalAmount, "TaxBasisTotalAmount");
            this.TaxBasisTotalAmount.Name = "TaxBasisTotalAmount";
            // 
            // AllowanceTotalAmount
            // 
            resources.ApplyResources(this.AllowanceTotalAmount, "AllowanceTotalAmount");
            this.AllowanceTotalAmount.Name = "AllowanceTotalAmount";
            // 
            // ChargeTotalAmount
            // 
            resources.ApplyResources(this.ChargeTotalAmount, "ChargeTotalAmount");
            this.ChargeTotalAmount.Name = "ChargeTotalAmount";
            // 
            // LineTotalAmount
            // 
            resources.ApplyResources(this.LineTotalAmount, "LineTotalAmount");
            this.LineTotalAmount.Name = "LineTotalAmount";
            // 
            // Label20
            // 
            resources.ApplyResources(this.Label20, "Label20");
            this.Label20.Name = "Label20";
            // 
            // Label19
            // 
            resources.ApplyResources(this.Label19, "Label19");
            this.Label19.Name = "Label19";
            // 
            // Label18
            // 
            resources.ApplyResources(this.Label18, "Label18");
            this.Label18.Name = "Label18";
            // 
            // Label17
            // 
            resources.ApplyResources(this.Label17, "Label17");
            this.Label17.Name = "Label17";
            // 
            // Label16
            // 
            resources.ApplyResources(this.Label16, "Label16");
            this.Label16.Name = "Label16";
            // 
            // Label15
            // 
            resources.ApplyResources(this.Label15, "Label15");
            this.Label15.Name = "Label15";
            // 
            // Label14
            // 
            resources.ApplyResources(this.Label14, "Label14");
            this.Label14.Name = "Label14";
            // 
            // Label13
            // 
            resources.ApplyResources(this.Label13, "Label13");
            this.Label13.Name = "Label13";
            // 
            // ddate
            // 
            resources.ApplyResources(this.ddate, "ddate");
            this.ddate.Name = "ddate";
            // 
            // Label12
            // 
            resources.ApplyResources(this.Label12, "Label12");
            this.Label12.Name = "Label12";
            // 
            // Label11
            // 
            resources.ApplyResources(this.Label11, "Label11");
            this.Label11.Name = "Label11";
            // 
            // paytype
            // 
            this.paytype.FormattingEnabled = true;
            resources.ApplyResources(this.paytype, "paytype");
            this.paytype.Name = "paytype";
            // 
            // curr
            // 
            resources.ApplyResources(this.curr, "curr");
            this.curr.Name = "curr";
            // 
            // Label10
            // 
            resources.ApplyResources(this.Label10, "Label10");
            this.Label10.Name = "Label10";
            // 
            // pref
            // 
            resources.ApplyResources(this.pref, "pref");
            this.pref.Name = "pref";
            // 
            // Label9
            // 
            resources.ApplyResources(this.Label9, "Label9");
            this.Label9.Name = "Label9";
            // 
            // save1
            // 
            resources.ApplyResources(this.save1, "save1");
            this.save1.Name = "save1";
            this.save1.UseVisualStyleBackColor = true;
            // 
            // Label6
            // 
            resources.ApplyResources(this.Label6, "Label6");
            this.Label6.Name = "Label6";
            // 
            // inote
            // 
            resources.ApplyResources(this.inote, "inote");
            this.inote.Name = "inote";
            // 
            // invdate
            // 
            resources.ApplyResources(this.invdate, "invdate");
            this.invdate.Name = "invdate";
            // 
            // Label5
            // 
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.Name = "Label5";
            // 
            // Label3
            // 
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            // 
            // ID
            // 
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            // 
            // Label2
            // 
            resources.ApplyResources(this.Label2, "Label2");
            this.Label2.Name = "Label2";
            // 
            // IsCopy
            // 
            resources.ApplyResources(this.IsCopy, "IsCopy");
            this.IsCopy.Name = "IsCopy";
            this.IsCopy.UseVisualStyleBackColor = true;
            // 
            // doctype
            // 
            this.doctype.FormattingEnabled = true;
            resources.ApplyResources(this.doctype, "doctype");
            this.doctype.Name = "doctype";
            // 
            // Load1
            // 
            resources.ApplyResources(this.Load1, "Load1");
            this.Load1.Name = "Load1";
            this.Load1.UseVisualStyleBackColor = true;
            // 
            // TabPage4
            // 
            this.TabPage4.Controls.Add(this.SplitContainer1);
            resources.ApplyResources(this.TabPage4, "TabPage4");
            this.TabPage4.Name = "TabPage4";
            this.TabPage4.UseVisualStyleBackColor = true;
            // 
            // TabPage6
            // 
            this.TabPage6.Controls.Add(this.SplitContainer2);
            resources.ApplyResources(this.TabPage6, "TabPage6");
            this.TabPage6.Name = "TabPage6";
            this.TabPage6.UseVisualStyleBackColor = true;
            // 
            // TabPage7
            // 
            this.TabPage7.Controls.Add(this.AddItem);
            this.TabPage7.Controls.Add(this.ItemGrid);
            resources.ApplyResources(this.TabPage7, "TabPage7");
            this.TabPage7.Name = "TabPage7";
            this.TabPage7.UseVisualStyleBackColor = true;
            // 
            // AddItem
            // 
            resources.ApplyResources(this.AddItem, "AddItem");
            this.AddItem.Name = "AddItem";
            this.AddItem.UseVisualStyleBackColor = true;
            // 
            // ItemGrid
            // 
            DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ItemGrid.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
            this.ItemGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ItemGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ItemGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.ItemGrid, "ItemGrid");
            this.ItemGrid.MultiSelect = false;
            this.ItemGrid.Name = "ItemGrid";
            this.ItemGrid.RowTemplate.Height = 24;
            this.ItemGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TabPage8
            // 
            this.TabPage8.Controls.Add(this.enablegermannotation);
            this.TabPage8.Controls.Add(this.Sign1);
            this.TabPage8.Controls.Add(this.Button12);
            this.TabPage8.Controls.Add(this.Button11);
            this.TabPage8.Controls.Add(this.Button9);
            this.TabPage8.Controls.Add(this.Button8);
            this.TabPage8.Controls.Add(this.xml2pdf_opt);
            this.TabPage8.Controls.Add(this.Label27);
            this.TabPage8.Controls.Add(this.Button7);
            this.TabPage8.Controls.Add(this.Label26);
            this.TabPage8.Controls.Add(this.xml2pdf_docx);
            this.TabPage8.Controls.Add(this.Label24);
            this.TabPage8.Controls.Add(this.xml2pdf_xml);
            this.TabPage8.Controls.Add(this.Label23);
            resources.ApplyResources(this.TabPage8, "TabPage8");
            this.TabPage8.Name = "TabPage8";
            this.TabPage8.UseVisualStyleBackColor = true;
            // 
            // enablegermannotation
            // 
            resources.ApplyResources(this.enablegermannotation, "enablegermannotation");
            this.enablegermannotation.Name = "enablegermannotation";
            this.enablegermannotation.UseVisualStyleBackColor = true;
            // 
            // Sign1
            // 
            resources.ApplyResources(this.Sign1, "Sign1");
            this.Sign1.Name = "Sign1";
            this.Sign1.UseVisualStyleBackColor = true;
            // 
            // Button12
            // 
            resources.ApplyResources(this.Button12, "Button12");
            this.Button12.Name = "Button12";
            this.Button12.UseVisualStyleBackColor = true;
            // 
            // Button11
            // 
            resources.ApplyResources(this.Button11, "Button11");
            this.Button11.Name = "Button11";
            this.Button11.UseVisualStyleBackColor = true;
            // 
            // Button9
            // 
            resources.ApplyResources(this.Button9, "Button9");
            this.Button9.Name = "Button9";
            this.Button9.UseVisualStyleBackColor = true;
            // 
            // Button8
            // 
            resources.ApplyResources(this.Button8, "Button8");
            this.Button8.Name = "Button8";
            this.Button8.UseVisualStyleBackColor = true;
            // 
            // xml2pdf_opt
            // 
            resources.ApplyResources(this.xml2pdf_opt, "xml2pdf_opt");
            this.xml2pdf_opt.Name = "xml2pdf_opt";
            // 
            // Label27
            // 
            resources.ApplyResources(this.Label27, "Label27");
            this.Label27.Name = "Label27";
            // 
            // Button7
            // 
            resources.ApplyResources(this.Button7, "Button7");
            this.Button7.Name = "Button7";
            this.Button7.UseVisualStyleBackColor = true;
            // 
            // Label26
            // 
            resources.ApplyResources(this.Label26, "Label26");
            this.Label26.Name = "Label26";
            // 
            // xml2pdf_docx
            // 
            resources.ApplyResources(this.xml2pdf_docx, "xml2pdf_docx");
            this.xml2pdf_docx.Name = "xml2pdf_docx";
            // 
            // Label24
            // 
            resources.ApplyResources(this.Label24, "Label24");
            this.Label24.Name = "Label24";
            // 
            // xml2pdf_xml
            // 
            resources.ApplyResources(this.xml2pdf_xml, "xml2pdf_xml");
            this.xml2pdf_xml.Name = "xml2pdf_xml";
            // 
            // Label23
            // 
            resources.ApplyResources(this.Label23, "Label23");
            this.Label23.Name = "Label23";
            // 
            // TabPage1
            // 
            this.TabPage1.Controls.Add(this.Button4);
            this.TabPage1.Controls.Add(this.Button2);
            this.TabPage1.Controls.Add(this.CheckBox1);
            this.TabPage1.Controls.Add(this.TextBox2);
            this.TabPage1.Controls.Add(this.Label1);
            this.TabPage1.Controls.Add(this.Button1);
            this.TabPage1.Controls.Add(this.TextBox1);
            this.TabPage1.Controls.Add(this.save);
            resources.ApplyResources(this.TabPage1, "TabPage1");
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.UseVisualStyleBackColor = true;
            // 
            // Button4
            // 
            resources.ApplyResources(this.Button4, "Button4");
            this.Button4.Name = "Button4";
            this.Button4.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            resources.ApplyResources(this.Button2, "Button2");
            this.Button2.Name = "Button2";
            this.Button2.UseVisualStyleBackColor = true;
            // 
            // CheckBox1
            // 
            resources.ApplyResources(this.CheckBox1, "CheckBox1");
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.UseVisualStyleBackColor = true;
            // 
            // TextBox2
            // 
            resources.ApplyResources(this.TextBox2, "TextBox2");
            this.TextBox2.Name = "TextBox2";
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // Button1
            // 
            resources.ApplyResources(this.Button1, "Button1");
            this.Button1.Name = "Button1";
            this.Button1.UseVisualStyleBackColor = true;
            // 
            // TextBox1
            // 
            resources.ApplyResources(this.TextBox1, "TextBox1");
            this.TextBox1.Name = "TextBox1";
            // 
            // save
            // 
            resources.ApplyResources(this.save, "save");
            this.save.Name = "save";
            this.save.UseVisualStyleBackColor = true;
            // 
            // TabPage5
            // 
            this.TabPage5.Controls.Add(this.OptFile);
            this.TabPage5.Controls.Add(this.OptionFIle);
            this.TabPage5.Controls.Add(this.Label22);
            this.TabPage5.Controls.Add(this.Button6);
            this.TabPage5.Controls.Add(this.Button5);
            this.TabPage5.Controls.Add(this.Button3);
            this.TabPage5.Controls.Add(this.mpdf);
            this.TabPage5.Controls.Add(this.mxml);
            this.TabPage5.Controls.Add(this.Label8);
            this.TabPage5.Controls.Add(this.Label7);
            resources.ApplyResources(this.TabPage5, "TabPage5");
            this.TabPage5.Name = "TabPage5";
            this.TabPage5.UseVisualStyleBackColor = true;
            // 
            // OptFile
            // 
            resources.ApplyResources(this.OptFile, "OptFile");
            this.OptFile.Name = "OptFile";
            this.OptFile.UseVisualStyleBackColor = true;
            // 
            // OptionFIle
            // 
            resources.ApplyResources(this.OptionFIle, "OptionFIle");
            this.OptionFIle.Name = "OptionFIle";
            // 
            // Label22
            // 
            resources.ApplyResources(this.Label22, "Label22");
            this.Label22.Name = "Label22";
            // 
            // Button6
            // 
            resources.ApplyResources(this.Button6, "Button6");
            this.Button6.Name = "Button6";
            this.Button6.UseVisualStyleBackColor = true;
            // 
            // Button5
            // 
            resources.ApplyResources(this.Button5, "Button5");
            this.Button5.Name = "Button5";
            this.Button5.UseVisualStyleBackColor = true;
            // 
            // Button3
            // 
            resources.ApplyResources(this.Button3, "Button3");
            this.Button3.Name = "Button3";
            this.Button3.UseVisualStyleBackColor = true;
            // 
            // mpdf
            // 
            resources.ApplyResources(this.mpdf, "mpdf");
            this.mpdf.Name = "mpdf";
            // 
            // mxml
            // 
            resources.ApplyResources(this.mxml, "mxml");
            this.mxml.Name = "mxml";
            // 
            // Label8
            // 
            resources.ApplyResources(this.Label8, "Label8");
            this.Label8.Name = "Label8";
            // 
            // Label7
            // 
            resources.ApplyResources(this.Label7, "Label7");
            this.Label7.Name = "Label7";
            // 
            // MenuStrip1
            // 
            resources.ApplyResources(this.MenuStrip1, "MenuStrip1");
            this.MenuStrip1.Name = "MenuStrip1";
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.languageDrop });
            resources.ApplyResources(this.StatusStrip1, "StatusStrip1");
            this.StatusStrip1.Name = "StatusStrip1";
            // 
            // languageDrop
            // 
            this.languageDrop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.languageDrop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ELang, this.GLang });
            this.languageDrop.Name = "languageDrop";
            resources.ApplyResources(this.languageDrop, "languageDrop");
            // 
            // ELang
            // 
            this.ELang.Name = "ELang";
            resources.ApplyResources(this.ELang, "ELang");
            // 
            // GLang
            // 
            this.GLang.Name = "GLang";
            resources.ApplyResources(this.GLang, "GLang");
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            // 
            // ContextMenuStrip1
            // 
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.DeleteRowToolStripMenuItem });
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            resources.ApplyResources(this.ContextMenuStrip1, "ContextMenuStrip1");
            // 
            // DeleteRowToolStripMenuItem
            // 
            this.DeleteRowToolStripMenuItem.Name = "DeleteRowToolStripMenuItem";
            resources.ApplyResources(this.DeleteRowToolStripMenuItem, "DeleteRowToolStripMenuItem");
            // 
            // GermanLang
            // 
            this.GermanLang.Name = "GermanLang";
            resources.ApplyResources(this.GermanLang, "GermanLang");
            // 
            // SplitContainer1
            // 
            resources.ApplyResources(this.SplitContainer1, "SplitContainer1");
            this.SplitContainer1.Name = "SplitContainer1";
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.Postal1);
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.Postal2);
            // 
            // Postal1
            // 
            resources.ApplyResources(this.Postal1, "Postal1");
            this.Postal1.CurrentWidth = 0;
            this.Postal1.Name = "Postal1";
            // 
            // Postal2
            // 
            resources.ApplyResources(this.Postal2, "Postal2");
            this.Postal2.CurrentWidth = 0;
            this.Postal2.Name = "Postal2";
            // 
            // Account1
            // 
            resources.ApplyResources(this.Account1, "Account1");
            this.Account1.CurrentWidth = 0;
            this.Account1.Name = "Account1";
            // 
            // Account2
            // 
            resources.ApplyResources(this.Account2, "Account2");
            this.Account2.CurrentWidth = 0;
            this.Account2.Name = "Account2";
            // 
            // ZUGFeRD_Form
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.MenuStrip1);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.MenuStrip1;
            this.MaximizeBox = false;
            this.Name = "ZUGFeRD_Form";
            this.SplitContainer2.Panel1.ResumeLayout(false);
            this.SplitContainer2.Panel2.ResumeLayout(false);
            this.SplitContainer2.ResumeLayout(false);
            this.TabControl1.ResumeLayout(false);
            this.TabPage2.ResumeLayout(false);
            this.xmltab.ResumeLayout(false);
            this.TabPage3.ResumeLayout(false);
            this.TabPage3.PerformLayout();
            this.TabPage4.ResumeLayout(false);
            this.TabPage6.ResumeLayout(false);
            this.TabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.ItemGrid).EndInit();
            this.TabPage8.ResumeLayout(false);
            this.TabPage8.PerformLayout();
            this.TabPage1.ResumeLayout(false);
            this.TabPage1.PerformLayout();
            this.TabPage5.ResumeLayout(false);
            this.TabPage5.PerformLayout();
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.ContextMenuStrip1.ResumeLayout(false);
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            this.SplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal virtual System.Windows.Forms.TabControl TabControl1
        {
            get
            {
                return _TabControl1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabControl1 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage1
        {
            get
            {
                return _TabPage1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage1 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage2
        {
            get
            {
                return _TabPage2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage2 = value;
            }
        }

        internal virtual System.Windows.Forms.MenuStrip MenuStrip1
        {
            get
            {
                return _MenuStrip1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MenuStrip1 = value;
            }
        }

        internal virtual System.Windows.Forms.StatusStrip StatusStrip1
        {
            get
            {
                return _StatusStrip1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _StatusStrip1 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox1
        {
            get
            {
                return _TextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button1
        {
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button1_Click;
                if (_Button1 is not null)
                {
                    _Button1.Click -= EventHandler;
                }

                _Button1 = value;
                if (_Button1 is not null)
                {
                    _Button1.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.FontDialog FontDialog1
        {
            get
            {
                return _FontDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FontDialog1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button save
        {
            get
            {
                return _save;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = save_Click;
                if (_save is not null)
                {
                    _save.Click -= EventHandler;
                }

                _save = value;
                if (_save is not null)
                {
                    _save.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.SaveFileDialog SaveFileDialog1
        {
            get
            {
                return _SaveFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SaveFileDialog1 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox2
        {
            get
            {
                return _TextBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = TextBox2_TextChanged;
                if (_TextBox2 is not null)
                {
                    _TextBox2.TextChanged -= EventHandler;
                }

                _TextBox2 = value;
                if (_TextBox2 is not null)
                {
                    _TextBox2.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox CheckBox1
        {
            get
            {
                return _CheckBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = CheckBox1_CheckedChanged;
                if (_CheckBox1 is not null)
                {
                    _CheckBox1.CheckedChanged -= EventHandler;
                }

                _CheckBox1 = value;
                if (_CheckBox1 is not null)
                {
                    _CheckBox1.CheckedChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button2
        {
            get
            {
                return _Button2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button2_Click;
                if (_Button2 is not null)
                {
                    _Button2.Click -= EventHandler;
                }

                _Button2 = value;
                if (_Button2 is not null)
                {
                    _Button2.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1
        {
            get
            {
                return _OpenFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _OpenFileDialog1 = value;
            }
        }

        internal virtual System.Windows.Forms.TabControl xmltab
        {
            get
            {
                return _xmltab;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _xmltab = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage3
        {
            get
            {
                return _TabPage3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage3 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox invdate
        {
            get
            {
                return _invdate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = invdate_TextChanged_1;
                if (_invdate is not null)
                {
                    _invdate.TextChanged -= EventHandler;
                }

                _invdate = value;
                if (_invdate is not null)
                {
                    _invdate.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label5
        {
            get
            {
                return _Label5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox ID
        {
            get
            {
                return _ID;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = ID_TextChanged_1;
                if (_ID is not null)
                {
                    _ID.TextChanged -= EventHandler;
                }

                _ID = value;
                if (_ID is not null)
                {
                    _ID.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox IsCopy
        {
            get
            {
                return _IsCopy;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = IsCopy_CheckedChanged_1;
                if (_IsCopy is not null)
                {
                    _IsCopy.CheckedChanged -= EventHandler;
                }

                _IsCopy = value;
                if (_IsCopy is not null)
                {
                    _IsCopy.CheckedChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ComboBox doctype
        {
            get
            {
                return _doctype;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = doctype_SelectedIndexChanged1;
                if (_doctype is not null)
                {
                    _doctype.SelectedIndexChanged -= EventHandler;
                }

                _doctype = value;
                if (_doctype is not null)
                {
                    _doctype.SelectedIndexChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Load1
        {
            get
            {
                return _Load1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Load1_Click;
                if (_Load1 is not null)
                {
                    _Load1.Click -= EventHandler;
                }

                _Load1 = value;
                if (_Load1 is not null)
                {
                    _Load1.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage4
        {
            get
            {
                return _TabPage4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage4 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label6
        {
            get
            {
                return _Label6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox inote
        {
            get
            {
                return _inote;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = inote_TextChanged;
                if (_inote is not null)
                {
                    _inote.TextChanged -= EventHandler;
                }

                _inote = value;
                if (_inote is not null)
                {
                    _inote.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button save1
        {
            get
            {
                return _save1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = save1_Click;
                if (_save1 is not null)
                {
                    _save1.Click -= EventHandler;
                }

                _save1 = value;
                if (_save1 is not null)
                {
                    _save1.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage5
        {
            get
            {
                return _TabPage5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage5 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label7
        {
            get
            {
                return _Label7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label7 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox mpdf
        {
            get
            {
                return _mpdf;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = mpdf_TextChanged;
                if (_mpdf is not null)
                {
                    _mpdf.TextChanged -= EventHandler;
                }

                _mpdf = value;
                if (_mpdf is not null)
                {
                    _mpdf.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox mxml
        {
            get
            {
                return _mxml;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = mxml_TextChanged;
                if (_mxml is not null)
                {
                    _mxml.TextChanged -= EventHandler;
                }

                _mxml = value;
                if (_mxml is not null)
                {
                    _mxml.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label8
        {
            get
            {
                return _Label8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label8 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button3
        {
            get
            {
                return _Button3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button3_Click;
                if (_Button3 is not null)
                {
                    _Button3.Click -= EventHandler;
                }

                _Button3 = value;
                if (_Button3 is not null)
                {
                    _Button3.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.SplitContainer SplitContainer1
        {
            get
            {
                return _SplitContainer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer1 = value;
            }
        }

        internal virtual Postal Postal1
        {
            get
            {
                return _Postal1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Postal1 = value;
            }
        }

        internal virtual Postal Postal2
        {
            get
            {
                return _Postal2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Postal2 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button5
        {
            get
            {
                return _Button5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button5_Click;
                if (_Button5 is not null)
                {
                    _Button5.Click -= EventHandler;
                }

                _Button5 = value;
                if (_Button5 is not null)
                {
                    _Button5.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button4
        {
            get
            {
                return _Button4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button4_Click;
                if (_Button4 is not null)
                {
                    _Button4.Click -= EventHandler;
                }

                _Button4 = value;
                if (_Button4 is not null)
                {
                    _Button4.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button6
        {
            get
            {
                return _Button6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button6_Click;
                if (_Button6 is not null)
                {
                    _Button6.Click -= EventHandler;
                }

                _Button6 = value;
                if (_Button6 is not null)
                {
                    _Button6.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage6
        {
            get
            {
                return _TabPage6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage6 = value;
            }
        }

        internal virtual System.Windows.Forms.SplitContainer SplitContainer2
        {
            get
            {
                return _SplitContainer2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SplitContainer2 = value;
            }
        }

        internal virtual Account Account1
        {
            get
            {
                return _Account1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Account1 = value;
            }
        }

        internal virtual Account Account2
        {
            get
            {
                return _Account2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Account2 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox pref
        {
            get
            {
                return _pref;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = pref_TextChanged;
                if (_pref is not null)
                {
                    _pref.TextChanged -= EventHandler;
                }

                _pref = value;
                if (_pref is not null)
                {
                    _pref.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label9
        {
            get
            {
                return _Label9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label9 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox curr
        {
            get
            {
                return _curr;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = curr_TextChanged;
                if (_curr is not null)
                {
                    _curr.TextChanged -= EventHandler;
                }

                _curr = value;
                if (_curr is not null)
                {
                    _curr.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label10
        {
            get
            {
                return _Label10;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label10 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label11
        {
            get
            {
                return _Label11;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label11 = value;
            }
        }

        internal virtual System.Windows.Forms.ComboBox paytype
        {
            get
            {
                return _paytype;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = paytype_SelectedIndexChanged;
                if (_paytype is not null)
                {
                    _paytype.SelectedIndexChanged -= EventHandler;
                }

                _paytype = value;
                if (_paytype is not null)
                {
                    _paytype.SelectedIndexChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox ddate
        {
            get
            {
                return _ddate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = ddate_TextChanged;
                if (_ddate is not null)
                {
                    _ddate.TextChanged -= EventHandler;
                }

                _ddate = value;
                if (_ddate is not null)
                {
                    _ddate.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label12
        {
            get
            {
                return _Label12;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label12 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label16
        {
            get
            {
                return _Label16;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label16 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label15
        {
            get
            {
                return _Label15;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label15 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label14
        {
            get
            {
                return _Label14;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label14 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label13
        {
            get
            {
                return _Label13;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label13 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label20
        {
            get
            {
                return _Label20;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label20 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label19
        {
            get
            {
                return _Label19;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label19 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label18
        {
            get
            {
                return _Label18;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label18 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label17
        {
            get
            {
                return _Label17;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label17 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox DuePayableAmount
        {
            get
            {
                return _DuePayableAmount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = DuePayableAmount_TextChanged;
                if (_DuePayableAmount is not null)
                {
                    _DuePayableAmount.TextChanged -= EventHandler;
                }

                _DuePayableAmount = value;
                if (_DuePayableAmount is not null)
                {
                    _DuePayableAmount.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox TotalPrepaidAmount
        {
            get
            {
                return _TotalPrepaidAmount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = TotalPrepaidAmount_TextChanged;
                if (_TotalPrepaidAmount is not null)
                {
                    _TotalPrepaidAmount.TextChanged -= EventHandler;
                }

                _TotalPrepaidAmount = value;
                if (_TotalPrepaidAmount is not null)
                {
                    _TotalPrepaidAmount.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox GrandTotalAmount
        {
            get
            {
                return _GrandTotalAmount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = GrandTotalAmount_TextChanged;
                if (_GrandTotalAmount is not null)
                {
                    _GrandTotalAmount.TextChanged -= EventHandler;
                }

                _GrandTotalAmount = value;
                if (_GrandTotalAmount is not null)
                {
                    _GrandTotalAmount.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox TaxTotalAmount
        {
            get
            {
                return _TaxTotalAmount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = TaxTotalAmount_TextChanged;
                if (_TaxTotalAmount is not null)
                {
                    _TaxTotalAmount.TextChanged -= EventHandler;
                }

                _TaxTotalAmount = value;
                if (_TaxTotalAmount is not null)
                {
                    _TaxTotalAmount.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox TaxBasisTotalAmount
        {
            get
            {
                return _TaxBasisTotalAmount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = TaxBasisTotalAmount_TextChanged;
                if (_TaxBasisTotalAmount is not null)
                {
                    _TaxBasisTotalAmount.TextChanged -= EventHandler;
                }

                _TaxBasisTotalAmount = value;
                if (_TaxBasisTotalAmount is not null)
                {
                    _TaxBasisTotalAmount.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox AllowanceTotalAmount
        {
            get
            {
                return _AllowanceTotalAmount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = AllowanceTotalAmount_TextChanged;
                if (_AllowanceTotalAmount is not null)
                {
                    _AllowanceTotalAmount.TextChanged -= EventHandler;
                }

                _AllowanceTotalAmount = value;
                if (_AllowanceTotalAmount is not null)
                {
                    _AllowanceTotalAmount.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox ChargeTotalAmount
        {
            get
            {
                return _ChargeTotalAmount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = ChargeTotalAmount_TextChanged;
                if (_ChargeTotalAmount is not null)
                {
                    _ChargeTotalAmount.TextChanged -= EventHandler;
                }

                _ChargeTotalAmount = value;
                if (_ChargeTotalAmount is not null)
                {
                    _ChargeTotalAmount.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox LineTotalAmount
        {
            get
            {
                return _LineTotalAmount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = LineTotalAmount_TextChanged;
                if (_LineTotalAmount is not null)
                {
                    _LineTotalAmount.TextChanged -= EventHandler;
                }

                _LineTotalAmount = value;
                if (_LineTotalAmount is not null)
                {
                    _LineTotalAmount.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox vatp
        {
            get
            {
                return _vatp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = vatp_TextChanged;
                if (_vatp is not null)
                {
                    _vatp.TextChanged -= EventHandler;
                }

                _vatp = value;
                if (_vatp is not null)
                {
                    _vatp.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label21
        {
            get
            {
                return _Label21;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label21 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage7
        {
            get
            {
                return _TabPage7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage7 = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridView ItemGrid
        {
            get
            {
                return _ItemGrid;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DataGridViewCellEventHandler DataGridViewCellEventHandler = ItemGrid_CellEndEdit;
                EventHandler EventHandler = ItemGrid_CurrentCellChanged;
                EventHandler EventHandler1 = ItemGrid_DataSourceChanged;
                DataGridViewBindingCompleteEventHandler DataGridViewBindingCompleteEventHandler = ItemGrid_DataSourceChanged;
                DataGridViewCellMouseEventHandler DataGridViewCellMouseEventHandler = ItemGrid_CellMouseClick;
                DataGridViewRowCancelEventHandler DataGridViewRowCancelEventHandler = ItemGrid_UserDeletingRow;
                DataGridViewCellEventHandler DataGridViewCellEventHandler1 = ItemGrid_CellEnter;
                KeyEventHandler KeyEventHandler = ItemGrid_KeyDown;
                if (_ItemGrid is not null)
                {
                    _ItemGrid.CellEndEdit -= DataGridViewCellEventHandler;
                    _ItemGrid.CurrentCellChanged -= EventHandler;
                    _ItemGrid.DataSourceChanged -= EventHandler1;
                    _ItemGrid.DataBindingComplete -= DataGridViewBindingCompleteEventHandler;
                    _ItemGrid.CellMouseClick -= DataGridViewCellMouseEventHandler;
                    _ItemGrid.UserDeletingRow -= DataGridViewRowCancelEventHandler;
                    _ItemGrid.CellEnter -= DataGridViewCellEventHandler1;
                    _ItemGrid.KeyDown -= KeyEventHandler;
                }

                _ItemGrid = value;
                if (_ItemGrid is not null)
                {
                    _ItemGrid.CellEndEdit += DataGridViewCellEventHandler;
                    _ItemGrid.CurrentCellChanged += EventHandler;
                    _ItemGrid.DataSourceChanged += EventHandler1;
                    _ItemGrid.DataBindingComplete += DataGridViewBindingCompleteEventHandler;
                    _ItemGrid.CellMouseClick += DataGridViewCellMouseEventHandler;
                    _ItemGrid.UserDeletingRow += DataGridViewRowCancelEventHandler;
                    _ItemGrid.CellEnter += DataGridViewCellEventHandler1;
                    _ItemGrid.KeyDown += KeyEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button AddItem
        {
            get
            {
                return _AddItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = AddItem_Click;
                if (_AddItem is not null)
                {
                    _AddItem.Click -= EventHandler;
                }

                _AddItem = value;
                if (_AddItem is not null)
                {
                    _AddItem.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ContextMenuStrip ContextMenuStrip1
        {
            get
            {
                return _ContextMenuStrip1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ContextMenuStrip1 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem DeleteRowToolStripMenuItem
        {
            get
            {
                return _DeleteRowToolStripMenuItem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = DeleteRowToolStripMenuItem_Click;
                if (_DeleteRowToolStripMenuItem is not null)
                {
                    _DeleteRowToolStripMenuItem.Click -= EventHandler;
                }

                _DeleteRowToolStripMenuItem = value;
                if (_DeleteRowToolStripMenuItem is not null)
                {
                    _DeleteRowToolStripMenuItem.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button OptFile
        {
            get
            {
                return _OptFile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = OptFile_Click;
                if (_OptFile is not null)
                {
                    _OptFile.Click -= EventHandler;
                }

                _OptFile = value;
                if (_OptFile is not null)
                {
                    _OptFile.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox OptionFIle
        {
            get
            {
                return _OptionFIle;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _OptionFIle = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label22
        {
            get
            {
                return _Label22;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label22 = value;
            }
        }

        internal virtual System.Windows.Forms.Button EnterLicense
        {
            get
            {
                return _EnterLicense;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = EnterLicense_Click;
                if (_EnterLicense is not null)
                {
                    _EnterLicense.Click -= EventHandler;
                }

                _EnterLicense = value;
                if (_EnterLicense is not null)
                {
                    _EnterLicense.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage8
        {
            get
            {
                return _TabPage8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TabPage8 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label26
        {
            get
            {
                return _Label26;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label26 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox xml2pdf_docx
        {
            get
            {
                return _xml2pdf_docx;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _xml2pdf_docx = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label24
        {
            get
            {
                return _Label24;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label24 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox xml2pdf_xml
        {
            get
            {
                return _xml2pdf_xml;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = xml2pdf_xml_TextChanged;
                if (_xml2pdf_xml is not null)
                {
                    _xml2pdf_xml.TextChanged -= EventHandler;
                }

                _xml2pdf_xml = value;
                if (_xml2pdf_xml is not null)
                {
                    _xml2pdf_xml.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label23
        {
            get
            {
                return _Label23;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label23 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button12
        {
            get
            {
                return _Button12;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button12_Click;
                if (_Button12 is not null)
                {
                    _Button12.Click -= EventHandler;
                }

                _Button12 = value;
                if (_Button12 is not null)
                {
                    _Button12.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button11
        {
            get
            {
                return _Button11;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button11_Click;
                if (_Button11 is not null)
                {
                    _Button11.Click -= EventHandler;
                }

                _Button11 = value;
                if (_Button11 is not null)
                {
                    _Button11.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button9
        {
            get
            {
                return _Button9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button9_Click;
                if (_Button9 is not null)
                {
                    _Button9.Click -= EventHandler;
                }

                _Button9 = value;
                if (_Button9 is not null)
                {
                    _Button9.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button8
        {
            get
            {
                return _Button8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button8_Click;
                if (_Button8 is not null)
                {
                    _Button8.Click -= EventHandler;
                }

                _Button8 = value;
                if (_Button8 is not null)
                {
                    _Button8.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox xml2pdf_opt
        {
            get
            {
                return _xml2pdf_opt;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _xml2pdf_opt = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label27
        {
            get
            {
                return _Label27;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label27 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button7
        {
            get
            {
                return _Button7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Button7_Click;
                if (_Button7 is not null)
                {
                    _Button7.Click -= EventHandler;
                }

                _Button7 = value;
                if (_Button7 is not null)
                {
                    _Button7.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox Sign1
        {
            get
            {
                return _Sign1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = Sign1_CheckedChanged;
                if (_Sign1 is not null)
                {
                    _Sign1.CheckedChanged -= EventHandler;
                }

                _Sign1 = value;
                if (_Sign1 is not null)
                {
                    _Sign1.CheckedChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripDropDownButton languageDrop
        {
            get
            {
                return _languageDrop;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _languageDrop = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem ELang
        {
            get
            {
                return _ELang;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = ELang_Click;
                if (_ELang is not null)
                {
                    _ELang.Click -= EventHandler;
                }

                _ELang = value;
                if (_ELang is not null)
                {
                    _ELang.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem GermanLang
        {
            get
            {
                return _GermanLang;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GermanLang = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem GLang
        {
            get
            {
                return _GLang;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = GLang_Click;
                if (_GLang is not null)
                {
                    _GLang.Click -= EventHandler;
                }

                _GLang = value;
                if (_GLang is not null)
                {
                    _GLang.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox exemptionreason
        {
            get
            {
                return _exemptionreason;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = exemptionreason_TextChanged;
                if (_exemptionreason is not null)
                {
                    _exemptionreason.TextChanged -= EventHandler;
                }

                _exemptionreason = value;
                if (_exemptionreason is not null)
                {
                    _exemptionreason.TextChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ComboBox vatcategory
        {
            get
            {
                return _vatcategory;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = vatcategory_SelectedIndexChanged;
                if (_vatcategory is not null)
                {
                    _vatcategory.SelectedIndexChanged -= EventHandler;
                }

                _vatcategory = value;
                if (_vatcategory is not null)
                {
                    _vatcategory.SelectedIndexChanged += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label25
        {
            get
            {
                return _Label25;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label25 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox enablegermannotation
        {
            get
            {
                return _enablegermannotation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = enablegermannotation_CheckedChanged;
                if (_enablegermannotation is not null)
                {
                    _enablegermannotation.CheckedChanged -= EventHandler;
                }

                _enablegermannotation = value;
                if (_enablegermannotation is not null)
                {
                    _enablegermannotation.CheckedChanged += EventHandler;
                }
            }
        }

        [AccessedThroughProperty("TabControl1")]
        private System.Windows.Forms.TabControl _TabControl1;
        [AccessedThroughProperty("TabPage1")]
        private System.Windows.Forms.TabPage _TabPage1;
        [AccessedThroughProperty("TabPage2")]
        private System.Windows.Forms.TabPage _TabPage2;
        [AccessedThroughProperty("MenuStrip1")]
        private System.Windows.Forms.MenuStrip _MenuStrip1;
        [AccessedThroughProperty("StatusStrip1")]
        private System.Windows.Forms.StatusStrip _StatusStrip1;
        [AccessedThroughProperty("TextBox1")]
        private System.Windows.Forms.TextBox _TextBox1;
        [AccessedThroughProperty("Button1")]
        private System.Windows.Forms.Button _Button1;
        [AccessedThroughProperty("FontDialog1")]
        private System.Windows.Forms.FontDialog _FontDialog1;
        [AccessedThroughProperty("save")]
        private System.Windows.Forms.Button _save;
        [AccessedThroughProperty("SaveFileDialog1")]
        private System.Windows.Forms.SaveFileDialog _SaveFileDialog1;
        [AccessedThroughProperty("TextBox2")]
        private System.Windows.Forms.TextBox _TextBox2;
        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        [AccessedThroughProperty("CheckBox1")]
        private System.Windows.Forms.CheckBox _CheckBox1;
        [AccessedThroughProperty("Button2")]
        private System.Windows.Forms.Button _Button2;
        [AccessedThroughProperty("OpenFileDialog1")]
        private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;
        [AccessedThroughProperty("xmltab")]
        private System.Windows.Forms.TabControl _xmltab;
        [AccessedThroughProperty("TabPage3")]
        private System.Windows.Forms.TabPage _TabPage3;
        [AccessedThroughProperty("invdate")]
        private System.Windows.Forms.TextBox _invdate;
        [AccessedThroughProperty("Label5")]
        private System.Windows.Forms.Label _Label5;
        [AccessedThroughProperty("Label3")]
        private System.Windows.Forms.Label _Label3;
        [AccessedThroughProperty("ID")]
        private System.Windows.Forms.TextBox _ID;
        [AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;
        [AccessedThroughProperty("IsCopy")]
        private System.Windows.Forms.CheckBox _IsCopy;
        [AccessedThroughProperty("doctype")]
        private System.Windows.Forms.ComboBox _doctype;
        [AccessedThroughProperty("Load1")]
        private System.Windows.Forms.Button _Load1;
        [AccessedThroughProperty("TabPage4")]
        private System.Windows.Forms.TabPage _TabPage4;
        [AccessedThroughProperty("Label6")]
        private System.Windows.Forms.Label _Label6;
        [AccessedThroughProperty("inote")]
        private System.Windows.Forms.TextBox _inote;
        [AccessedThroughProperty("save1")]
        private System.Windows.Forms.Button _save1;
        [AccessedThroughProperty("TabPage5")]
        private System.Windows.Forms.TabPage _TabPage5;
        [AccessedThroughProperty("Label7")]
        private System.Windows.Forms.Label _Label7;
        [AccessedThroughProperty("mpdf")]
        private System.Windows.Forms.TextBox _mpdf;
        [AccessedThroughProperty("mxml")]
        private System.Windows.Forms.TextBox _mxml;
        [AccessedThroughProperty("Label8")]
        private System.Windows.Forms.Label _Label8;
        [AccessedThroughProperty("Button3")]
        private System.Windows.Forms.Button _Button3;
        [AccessedThroughProperty("SplitContainer1")]
        private System.Windows.Forms.SplitContainer _SplitContainer1;
        [AccessedThroughProperty("Postal1")]
        private Postal _Postal1;
        [AccessedThroughProperty("Postal2")]
        private Postal _Postal2;
        [AccessedThroughProperty("Button5")]
        private System.Windows.Forms.Button _Button5;
        [AccessedThroughProperty("Button4")]
        private System.Windows.Forms.Button _Button4;
        [AccessedThroughProperty("Button6")]
        private System.Windows.Forms.Button _Button6;
        [AccessedThroughProperty("TabPage6")]
        private System.Windows.Forms.TabPage _TabPage6;
        [AccessedThroughProperty("SplitContainer2")]
        private System.Windows.Forms.SplitContainer _SplitContainer2;
        [AccessedThroughProperty("Account1")]
        private Account _Account1;
        [AccessedThroughProperty("Account2")]
        private Account _Account2;
        [AccessedThroughProperty("pref")]
        private System.Windows.Forms.TextBox _pref;
        [AccessedThroughProperty("Label9")]
        private System.Windows.Forms.Label _Label9;
        [AccessedThroughProperty("curr")]
        private System.Windows.Forms.TextBox _curr;
        [AccessedThroughProperty("Label10")]
        private System.Windows.Forms.Label _Label10;
        [AccessedThroughProperty("Label11")]
        private System.Windows.Forms.Label _Label11;
        [AccessedThroughProperty("paytype")]
        private System.Windows.Forms.ComboBox _paytype;
        [AccessedThroughProperty("ddate")]
        private System.Windows.Forms.TextBox _ddate;
        [AccessedThroughProperty("Label12")]
        private System.Windows.Forms.Label _Label12;
        [AccessedThroughProperty("Label16")]
        private System.Windows.Forms.Label _Label16;
        [AccessedThroughProperty("Label15")]
        private System.Windows.Forms.Label _Label15;
        [AccessedThroughProperty("Label14")]
        private System.Windows.Forms.Label _Label14;
        [AccessedThroughProperty("Label13")]
        private System.Windows.Forms.Label _Label13;
        [AccessedThroughProperty("Label20")]
        private System.Windows.Forms.Label _Label20;
        [AccessedThroughProperty("Label19")]
        private System.Windows.Forms.Label _Label19;
        [AccessedThroughProperty("Label18")]
        private System.Windows.Forms.Label _Label18;
        [AccessedThroughProperty("Label17")]
        private System.Windows.Forms.Label _Label17;
        [AccessedThroughProperty("DuePayableAmount")]
        private System.Windows.Forms.TextBox _DuePayableAmount;
        [AccessedThroughProperty("TotalPrepaidAmount")]
        private System.Windows.Forms.TextBox _TotalPrepaidAmount;
        [AccessedThroughProperty("GrandTotalAmount")]
        private System.Windows.Forms.TextBox _GrandTotalAmount;
        [AccessedThroughProperty("TaxTotalAmount")]
        private System.Windows.Forms.TextBox _TaxTotalAmount;
        [AccessedThroughProperty("TaxBasisTotalAmount")]
        private System.Windows.Forms.TextBox _TaxBasisTotalAmount;
        [AccessedThroughProperty("AllowanceTotalAmount")]
        private System.Windows.Forms.TextBox _AllowanceTotalAmount;
        [AccessedThroughProperty("ChargeTotalAmount")]
        private System.Windows.Forms.TextBox _ChargeTotalAmount;
        [AccessedThroughProperty("LineTotalAmount")]
        private System.Windows.Forms.TextBox _LineTotalAmount;
        [AccessedThroughProperty("vatp")]
        private System.Windows.Forms.TextBox _vatp;
        [AccessedThroughProperty("Label21")]
        private System.Windows.Forms.Label _Label21;
        [AccessedThroughProperty("TabPage7")]
        private System.Windows.Forms.TabPage _TabPage7;
        [AccessedThroughProperty("ItemGrid")]
        private System.Windows.Forms.DataGridView _ItemGrid;
        [AccessedThroughProperty("AddItem")]
        private System.Windows.Forms.Button _AddItem;
        [AccessedThroughProperty("ContextMenuStrip1")]
        private System.Windows.Forms.ContextMenuStrip _ContextMenuStrip1;
        [AccessedThroughProperty("DeleteRowToolStripMenuItem")]
        private System.Windows.Forms.ToolStripMenuItem _DeleteRowToolStripMenuItem;
        [AccessedThroughProperty("OptFile")]
        private System.Windows.Forms.Button _OptFile;
        [AccessedThroughProperty("OptionFIle")]
        private System.Windows.Forms.TextBox _OptionFIle;
        [AccessedThroughProperty("Label22")]
        private System.Windows.Forms.Label _Label22;
        [AccessedThroughProperty("EnterLicense")]
        private System.Windows.Forms.Button _EnterLicense;
        [AccessedThroughProperty("TabPage8")]
        private System.Windows.Forms.TabPage _TabPage8;
        [AccessedThroughProperty("Label26")]
        private System.Windows.Forms.Label _Label26;
        [AccessedThroughProperty("xml2pdf_docx")]
        private System.Windows.Forms.TextBox _xml2pdf_docx;
        [AccessedThroughProperty("Label24")]
        private System.Windows.Forms.Label _Label24;
        [AccessedThroughProperty("xml2pdf_xml")]
        private System.Windows.Forms.TextBox _xml2pdf_xml;
        [AccessedThroughProperty("Label23")]
        private System.Windows.Forms.Label _Label23;
        [AccessedThroughProperty("Button12")]
        private System.Windows.Forms.Button _Button12;
        [AccessedThroughProperty("Button11")]
        private System.Windows.Forms.Button _Button11;
        [AccessedThroughProperty("Button9")]
        private System.Windows.Forms.Button _Button9;
        [AccessedThroughProperty("Button8")]
        private System.Windows.Forms.Button _Button8;
        [AccessedThroughProperty("xml2pdf_opt")]
        private System.Windows.Forms.TextBox _xml2pdf_opt;
        [AccessedThroughProperty("Label27")]
        private System.Windows.Forms.Label _Label27;
        [AccessedThroughProperty("Button7")]
        private System.Windows.Forms.Button _Button7;
        [AccessedThroughProperty("Sign1")]
        private System.Windows.Forms.CheckBox _Sign1;
        [AccessedThroughProperty("languageDrop")]
        private System.Windows.Forms.ToolStripDropDownButton _languageDrop;
        [AccessedThroughProperty("ELang")]
        private System.Windows.Forms.ToolStripMenuItem _ELang;
        [AccessedThroughProperty("GermanLang")]
        private System.Windows.Forms.ToolStripMenuItem _GermanLang;
        [AccessedThroughProperty("GLang")]
        private System.Windows.Forms.ToolStripMenuItem _GLang;
        [AccessedThroughProperty("exemptionreason")]
        private System.Windows.Forms.TextBox _exemptionreason;
        [AccessedThroughProperty("vatcategory")]
        private System.Windows.Forms.ComboBox _vatcategory;
        [AccessedThroughProperty("Label25")]
        private System.Windows.Forms.Label _Label25;
        [AccessedThroughProperty("Label4")]
        private System.Windows.Forms.Label _Label4;
        [AccessedThroughProperty("enablegermannotation")]
        private System.Windows.Forms.CheckBox _enablegermannotation;
    }
}
