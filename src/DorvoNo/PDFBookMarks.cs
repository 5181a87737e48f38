/*
 * Loads the outline tree of a PDF engine object into a tree view and passes the tree's selection,
 * hover and right-click events on to the host as its own events. Assigning PDFObject stores the
 * engine and rebuilds the tree at once: CreateBookmarks clears it and hands the first outline id
 * to AddBookmarks, which walks each sibling chain and recurses into children until an id of 0.
 * Every engine call is late-bound by member name, so the engine must expose OutlineCount,
 * GetFirstOutline, OutlineTitle, GetOutlinePage, GetFirstChildOutline and GetNextOutline. Each
 * node built here is a myTreeNode that holds the outline id and its page.
 */
using System;
using System.ComponentModel;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DorvoNo
{
    internal partial class PDFBookMarks : UserControl
    {
        /// <summary>
        /// Raised with the selected node as a myTreeNode, or null when the selected node is another
        /// TreeNode type.
        /// </summary>
        public delegate void AfterSelectEventHandler(object sender, System.Windows.Forms.TreeViewEventArgs e, myTreeNode MyNode);

        /// <summary>
        /// MyNode is the node under the pointer, or null when the button is released over empty
        /// space.
        /// </summary>
        public delegate void RightMouseUPEventHandler(object sender, System.Windows.Forms.MouseEventArgs e, myTreeNode MyNode);

        public delegate void Mouse_HoverEventHandler(object sender, EventArgs e);

        public event AfterSelectEventHandler AfterSelect;

        public event RightMouseUPEventHandler RightMouseUP;

        public event Mouse_HoverEventHandler Mouse_Hover;

        /// <summary>
        /// Engine object reached only through late binding, so a member missing at runtime throws
        /// when the tree is built.
        /// </summary>
        private object PDF;
        /// <summary>
        /// Holds the engine's OutlineCount, not the number of nodes added; it is 0 while no engine
        /// is set.
        /// </summary>
        private int Bookmarks;
        private bool TreeView1_AfterSelectLock;

        public int PDFBookmarks
        {
            get
            {
                return Bookmarks;
            }
        }

        /// <summary>
        /// Write-only; assigning null leaves an empty tree and a count of 0.
        /// </summary>
        public object PDFObject
        {
            set
            {
                PDF = RuntimeHelpers.GetObjectValue(value);
                CreateBookmarks();
            }
        }

        public PDFBookMarks()
        {
            // This call is required by the Windows Form Designer.
            PDF = null;
            Bookmarks = 0;
            TreeView1_AfterSelectLock = false;
            InitializeComponent();

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Add any initialization after the InitializeComponent() call

        }

        /// <summary>
        /// Fills the tree from the engine's outlines: one node per outline with its title, page
        /// and id, children under their parent.
        /// </summary>
        private void CreateBookmarks()
        {
            // Clearing and zeroing happen before the null check, so an old tree never outlives a
            // new assignment.
            TreeView1.Nodes.Clear();
            Bookmarks = 0;
            if (PDF == null)
                return;
            Bookmarks = Conversions.ToInteger(NewLateBinding.LateGet(PDF, null, "OutlineCount", new object[0], null, null, null));
            // BeginUpdate and EndUpdate hold off repainting while the recursive fill adds nodes.
            TreeView1.BeginUpdate();
            AddBookmarks(TreeView1.Nodes, Conversions.ToInteger(NewLateBinding.LateGet(PDF, null, "GetFirstOutline", new object[0], null, null, null)));
            TreeView1.EndUpdate();
        }

        /// <summary>
        /// Ends on id 0; each node's children are filled before the walk moves to its next sibling,
        /// so tree order follows the engine's outline order. Example: outline 5 with child 7 and
        /// sibling 9 gives node 5, node 7 under it, then node 9.
        /// </summary>
        private void AddBookmarks(TreeNodeCollection Nodes, int ID)
        {
            while (ID != 0)
            {
                myTreeNode node = new myTreeNode();
                node.ID = ID;
                node.Text = Conversions.ToString(NewLateBinding.LateGet(PDF, null, "OutlineTitle", new object[] { ID }, null, null, null));
                node.Page = Conversions.ToInteger(NewLateBinding.LateGet(PDF, null, "GetOutlinePage", new object[] { ID }, null, null, null));
                Nodes.Add(node);
                AddBookmarks(node.Nodes, Conversions.ToInteger(NewLateBinding.LateGet(PDF, null, "GetFirstChildOutline", new object[] { ID }, null, null, null)));
                ID = Conversions.ToInteger(NewLateBinding.LateGet(PDF, null, "GetNextOutline", new object[] { ID }, null, null, null));
            }
        }

        private void TreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A host that selects another node from its handler does not re-enter.
            if (TreeView1_AfterSelectLock)
                return;
            // Cleared in finally, so a host handler that throws does not leave later selections
            // blocked.
            TreeView1_AfterSelectLock = true;
            try
            {
                AfterSelect?.Invoke(sender, e, e.Node as myTreeNode);
            }
            finally
            {
                TreeView1_AfterSelectLock = false;
            }
        }

        private void TreeView1_MouseHover(object sender, EventArgs e)
        {
            Mouse_Hover?.Invoke(sender, e);
        }

        private void TreeView1_MouseUp(object sender, MouseEventArgs e)
        {
            // Only right-button releases are passed on; other buttons raise nothing.
            if (e.Button == MouseButtons.Right)
                RightMouseUP?.Invoke(sender, e, TreeView1.GetNodeAt(e.X, e.Y) as myTreeNode);
        }

        /// <summary>
        /// Only top-level nodes are reachable; an index out of range, or a node that is not a
        /// myTreeNode, throws inside the try and yields null. Example: index 5 with three root
        /// nodes returns null.
        /// </summary>
        [IndexerName("myNode")]
        // Default
        public myTreeNode this[int Index]
        {
            get
            {
                myTreeNode IndexRet = default;
                try
                {
                    IndexRet = (myTreeNode)TreeView1.Nodes[Index];
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    IndexRet = null;
                    ProjectData.ClearProjectError();
                }

                return IndexRet;
            }
        }

        /// <summary>
        /// Setting SelectedNode raises the tree's AfterSelect and so this control's AfterSelect
        /// event; null clears the selection.
        /// </summary>
        public myTreeNode Select_Node
        {
            set
            {
                TreeView1.BringToFront();
                TreeView1.Focus();
                TreeView1.SelectedNode = value;
                TreeView1.BringToFront();
                TreeView1.Focus();
            }
        }
    }

    #region "MyTreeNode"
    /// <summary>
    /// Tree node carrying the engine's outline id and target page; CreateBookmarks never sets
    /// WebLink.
    /// </summary>
    internal class myTreeNode : TreeNode
    {
        private int PDF_ID;
        private int PDF_Page;
        private string Web_link;

        public string WebLink
        {
            get
            {
                return Web_link;
            }

            set
            {
                Web_link = value;
            }
        }

        public int Page
        {
            get
            {
                return PDF_Page;
            }

            set
            {
                PDF_Page = value;
            }
        }

        public int ID
        {
            get
            {
                return PDF_ID;
            }

            set
            {
                PDF_ID = value;
            }
        }
    }
    #endregion
}
