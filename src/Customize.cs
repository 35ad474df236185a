/*
 * Dialog with a two-level tree, menus with their profiles beneath, where each node carries a
 * three-state check box drawn from generated images. The constructor builds those images in index
 * order 0, 1, 2. A click on a box flips that node, and CheckNodes pushes the state down to its
 * children and recounts its parent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    /// <summary>
    /// Chooses the menus and profiles the profile popup shows. A node's StateImageIndex is its check
    /// box: 0 none, 1 all, 2 some of its profiles; clicking the box turns it over.
    /// </summary>
    public class Customize : Form
    {
        public TreeView treeView1;
        public ImageList imageList1;
        private ImageList stateImageList;
        private Button OkBtn;
        private Button CancelBtn;

        /// <summary>
        /// Id of the profile in use
        /// </summary>
        public int SubTag;

        public Customize(int subTag)
        {
            InitializeComponent();
            SubTag = subTag;
            //state pictures: an empty box, a checked box, a box with a square
            for (int i = 0; i < 3; i++)
            {
                Bitmap bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    ControlPaint.DrawCheckBox(g, 1, 1, 14, 14, i == 1 ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                    if (i == 2)
                    {
                        g.FillRectangle(Brushes.Gray, 5, 5, 6, 6);
                    }
                }
                stateImageList.Images.Add(bmp);
            }
        }

        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.stateImageList = new System.Windows.Forms.ImageList();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // treeView1
            //
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(8, 8);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(284, 340);
            this.treeView1.StateImageList = this.stateImageList;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            //
            // imageList1
            //
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
            //
            // stateImageList
            //
            this.stateImageList.ImageSize = new System.Drawing.Size(16, 16);
            //
            // OkBtn
            //
            this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(136, 356);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 28);
            this.OkBtn.Text = "OK";
            //
            // CancelBtn
            //
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(217, 356);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 28);
            this.CancelBtn.Text = "Cancel";
            //
            // Customize
            //
            this.AcceptButton = this.OkBtn;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(300, 392);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Customize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customize";
            this.ResumeLayout(false);
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only clicks on the box itself toggle; clicks on the text or icon leave the node
            // alone.
            if (treeView1.HitTest(e.Location).Location == TreeViewHitTestLocations.StateImage)
            {
                // A box at 0 or 2 becomes checked (1); only a fully checked box (1) becomes empty
                // (0).
                e.Node.Checked = e.Node.StateImageIndex != 1;
                e.Node.StateImageIndex = e.Node.Checked ? 1 : 0;
                CheckNodes(e.Node);
            }
        }

        /// <summary>
        /// Gives the node's state to its profiles, and its menu the state of all the menu's profiles
        /// </summary>
        public void CheckNodes(TreeNode node)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = node.Checked;
                child.StateImageIndex = node.StateImageIndex;
            }
            if (node.Parent != null)
            {
                int n = 0;
                foreach (TreeNode child in node.Parent.Nodes)
                {
                    if (child.Checked)
                    {
                        n++;
                    }
                }
                // Example: a menu with three profiles, two of them checked, gives n = 2, so the
                // menu is unchecked and shows index 2; with none checked it shows 0.
                node.Parent.Checked = n == node.Parent.Nodes.Count;
                node.Parent.StateImageIndex = n == 0 ? 0 : node.Parent.Checked ? 1 : 2;
            }
        }
    }
}
