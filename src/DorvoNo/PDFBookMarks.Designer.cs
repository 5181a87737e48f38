using System;
using System.ComponentModel;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DorvoNo
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class PDFBookMarks : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("TreeView1")]
        private System.Windows.Forms.TreeView _TreeView1;

        // UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PDFBookMarks));
            ImageList24 = new System.Windows.Forms.ImageList(components);
            TreeView1 = new System.Windows.Forms.TreeView();
            SuspendLayout();
            // 
            // ImageList24
            // 
            ImageList24.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList24.ImageStream"));
            ImageList24.TransparentColor = System.Drawing.Color.Transparent;
            ImageList24.Images.SetKeyName(0, "bookmark_site.bmp");
            ImageList24.Images.SetKeyName(1, "bookmark.bmp");
            // 
            // TreeView1
            // 
            TreeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            TreeView1.FullRowSelect = true;
            TreeView1.HideSelection = false;
            TreeView1.ImageIndex = 0;
            TreeView1.ImageList = ImageList24;
            TreeView1.ItemHeight = 17;
            TreeView1.Location = new System.Drawing.Point(0, 0);
            TreeView1.Margin = new System.Windows.Forms.Padding(0);
            TreeView1.Name = "TreeView1";
            TreeView1.SelectedImageIndex = 1;
            TreeView1.Size = new System.Drawing.Size(300, 300);
            TreeView1.StateImageList = ImageList24;
            TreeView1.TabIndex = 0;
            // 
            // PDFBookMarks
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(TreeView1);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "PDFBookMarks";
            Size = new System.Drawing.Size(300, 300);
            ResumeLayout(false);
        }

        internal virtual System.Windows.Forms.ImageList ImageList24 { get; set; }

        internal virtual System.Windows.Forms.TreeView TreeView1 { 
            get => _TreeView1;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var value_AfterSelect = new System.Windows.Forms.TreeViewEventHandler(TreeView1_AfterSelect);
                var value_MouseHover = new System.EventHandler(TreeView1_MouseHover);
                var value_MouseUp = new System.Windows.Forms.MouseEventHandler(TreeView1_MouseUp);
                if (_TreeView1 != null)
                {
                    _TreeView1.AfterSelect -= value_AfterSelect;
                    _TreeView1.MouseHover -= value_MouseHover;
                    _TreeView1.MouseUp -= value_MouseUp;
                }

                _TreeView1 = value;
                if (_TreeView1 != null)
                {
                    _TreeView1.AfterSelect += value_AfterSelect;
                    _TreeView1.MouseHover += value_MouseHover;
                    _TreeView1.MouseUp += value_MouseUp;
                }
            }
        }
    }
}
