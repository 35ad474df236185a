/*
 * Borderless topmost popup that paints every row itself in RowHeight steps, with menus in a
 * fixed-width column. Callers fill Menus, Subs and Icons; ShowAt then opens the menu of the marked
 * profile and shows the form. Moving over the menu column opens a menu without a click, and moving
 * over the profile column sets the hovered row. A click on a profile hides the popup and raises
 * SubClick. The Up and Down buttons scroll the profile list through top, and losing focus hides
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VideoConVerterApp;

namespace ProFile.Controls
{
    /// <summary>
    /// The profile popup: menus on the left, the profiles of the menu under the mouse on the right.
    /// Rows are drawn, not controls, so the data may be filled from any thread.
    /// </summary>
    public class ProfilesForm : Form
    {
        /// <summary>
        /// One output profile
        /// </summary>
        public struct ProfileIcon
        {
            public int Id;
            internal int MenuId;
            public string Name;
            public string DisplayName;
            public string ExtName;
            public string Icon;
            public string Format;
            public string Device;
            public string Type;
            public Size MinResolution;
            public Size MaxResolution;
            public List<TagConfigItem> CusConfigList;
        }

        /// <summary>
        /// Painting and hit testing both use these two sizes, so rows and mouse positions stay
        /// aligned.
        /// </summary>
        private const int MenuWidth = 140;
        private const int RowHeight = 30;

        public event Action<ProfileIcon> SubClick;

        public XuImageButton CustBtn;
        public XuImageButton UpBtn;
        public XuImageButton DownBtn;
        private Panel bottomPanel;

        public Bitmap MouOn;
        public Bitmap PitchOn;
        public Bitmap MouseOnImage;
        public Color SideLineColor;
        public Color FormatBackColor;
        public Color FormatPanBackColor;
        public Color DeviceBackColor;
        public Color DevicePanBackColor;

        public Color FormBackColor
        {
            set { BackColor = value; }
        }

        public Color BottomBackColor
        {
            set { bottomPanel.BackColor = value; }
        }

        /// <summary>
        /// Id of the profile marked when last shown
        /// </summary>
        public int OldSubTag;

        internal readonly List<ProFiles.ProFileMenu> Menus = new List<ProFiles.ProFileMenu>();
        internal readonly List<ProfileIcon> Subs = new List<ProfileIcon>();
        internal readonly Dictionary<string, Bitmap> Icons = new Dictionary<string, Bitmap>();
        /// <summary>
        /// Profile ids shown, in this order, for the menu with id 1000.
        /// </summary>
        private int[] recent = new int[0];
        private ProFiles.ProFileMenu menu;
        /// <summary>
        /// top is the index of the first shown profile row; hover is an index into the open menu's
        /// profile list, -1 for none.
        /// </summary>
        private int top;
        private int hover = -1;

        public ProfilesForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.CustBtn = new VideoConVerterApp.XuImageButton();
            this.UpBtn = new VideoConVerterApp.XuImageButton();
            this.DownBtn = new VideoConVerterApp.XuImageButton();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // bottomPanel
            //
            this.bottomPanel.Controls.Add(this.CustBtn);
            this.bottomPanel.Controls.Add(this.UpBtn);
            this.bottomPanel.Controls.Add(this.DownBtn);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(420, 34);
            //
            // CustBtn
            //
            this.CustBtn.Caption = "Customize";
            this.CustBtn.Location = new System.Drawing.Point(6, 5);
            this.CustBtn.Name = "CustBtn";
            this.CustBtn.ShowCaption = true;
            this.CustBtn.Size = new System.Drawing.Size(90, 24);
            this.CustBtn.Click += new System.EventHandler(this.CustBtn_Click);
            //
            // UpBtn
            //
            this.UpBtn.Location = new System.Drawing.Point(360, 5);
            this.UpBtn.Name = "UpBtn";
            this.UpBtn.Size = new System.Drawing.Size(24, 24);
            this.UpBtn.Click += new System.EventHandler(this.UpBtn_Click);
            //
            // DownBtn
            //
            this.DownBtn.Location = new System.Drawing.Point(390, 5);
            this.DownBtn.Name = "DownBtn";
            this.DownBtn.Size = new System.Drawing.Size(24, 24);
            this.DownBtn.Click += new System.EventHandler(this.DownBtn_Click);
            //
            // ProfilesForm
            //
            this.ClientSize = new System.Drawing.Size(420, 360);
            this.Controls.Add(this.bottomPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProfilesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.ProfilesForm_Deactivate);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public void ItemsClear()
        {
            Menus.Clear();
            Subs.Clear();
        }

        public void UpdateRecentList(int[] recentIds)
        {
            recent = recentIds;
        }

        /// <summary>
        /// Shows the popup at location with the profile selectedId marked and its menu open
        /// </summary>
        internal void ShowAt(Point location, int selectedId)
        {
            OldSubTag = selectedId;
            // Find returns a default ProfileIcon when no profile has that id, and its MenuId is 0.
            int menuId = Subs.Find(p => p.Id == selectedId).MenuId;
            // Falls back to the first menu when no menu matches, so Menus must not be empty.
            ShowMenu(Menus.Find(m => m.id == menuId) ?? Menus[0]);
            Location = location;
            Show();
            Activate();
        }

        private void ShowMenu(ProFiles.ProFileMenu menu)
        {
            this.menu = menu;
            // top and hover both index the previous menu's list, so they are reset for the new
            // one.
            top = 0;
            hover = -1;
            Invalidate();
        }

        /// <summary>
        /// The profiles of the open menu; the recent list in its order
        /// </summary>
        private List<ProfileIcon> MenuSubs()
        {
            if (menu.id != 1000)
            {
                return Subs.FindAll(p => p.MenuId == menu.id);
            }
            List<ProfileIcon> list = new List<ProfileIcon>();
            // Ids with no profile are skipped; e.g. recent {5, 2} lists profile 5, then profile 2.
            foreach (int id in recent)
            {
                list.AddRange(Subs.FindAll(p => p.Id == id));
            }
            return list;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Rows stop above the bottom button panel.
            int listHeight = ClientSize.Height - bottomPanel.Height;
            using (SolidBrush brush = new SolidBrush(FormatPanBackColor))
            {
                g.FillRectangle(brush, MenuWidth, 0, ClientSize.Width - MenuWidth, listHeight);
                brush.Color = FormatBackColor;
                for (int i = 0; i < Menus.Count; i++)
                {
                    // Menu rows are never scrolled; only profile rows start at top.
                    Rectangle r = new Rectangle(0, i * RowHeight, MenuWidth, RowHeight);
                    g.FillRectangle(brush, r);
                    DrawRow(g, r, Menus[i] == menu ? MouseOnImage : null, Menus[i].icon, Menus[i].title);
                }
            }
            List<ProfileIcon> subs = MenuSubs();
            for (int i = top; i < subs.Count; i++)
            {
                Rectangle r = new Rectangle(MenuWidth, (i - top) * RowHeight, ClientSize.Width - MenuWidth, RowHeight);
                // The marked profile's highlight wins over the hover highlight.
                DrawRow(g, r, subs[i].Id == OldSubTag ? PitchOn : i == hover ? MouOn : null, subs[i].Icon, subs[i].DisplayName);
            }
            using (Pen pen = new Pen(SideLineColor))
            {
                g.DrawLine(pen, MenuWidth, 0, MenuWidth, listHeight);
                g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, listHeight - 1);
            }
        }

        private void DrawRow(Graphics g, Rectangle r, Bitmap back, string icon, string text)
        {
            if (back != null)
            {
                g.DrawImage(back, r);
            }
            // Every icon name used by a menu or profile must be a key in Icons, or the indexer
            // throws.
            Bitmap bmp = Icons[icon];
            g.DrawImage(bmp, r.X + 4, r.Y + (r.Height - bmp.Height) / 2, bmp.Width, bmp.Height);
            // Text starts 10 pixels after the icon and is cut with an ellipsis when too long.
            TextRenderer.DrawText(g, text, Font, new Rectangle(r.X + bmp.Width + 10, r.Y, r.Width - bmp.Width - 10, r.Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Row under the mouse, e.g. y 65 gives row 2.
            int i = e.Y / RowHeight;
            if (e.X < MenuWidth && i < Menus.Count && Menus[i] != menu)
            {
                ShowMenu(Menus[i]);
            }
            else if (e.X >= MenuWidth && top + i != hover)
            {
                // Example: top 2 and row 2 set hover to 4; only a change repaints.
                hover = top + i;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = -1;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            List<ProfileIcon> subs = MenuSubs();
            int i = top + e.Y / RowHeight;
            if (e.X >= MenuWidth && i < subs.Count)
            {
                // Hidden before SubClick runs, so handlers find the popup already closed. Clicks
                // in the menu column or below the last profile do nothing.
                Hide();
                if (SubClick != null)
                {
                    SubClick(subs[i]);
                }
            }
        }

        private void CustBtn_Click(object sender, EventArgs e)
        {
            // The Customize button only hides the popup here.
            Hide();
        }

        private void UpBtn_Click(object sender, EventArgs e)
        {
            ScrollList(-1);
        }

        private void DownBtn_Click(object sender, EventArgs e)
        {
            ScrollList(1);
        }

        /// <summary>
        /// Moves the profile list by step rows while it is longer than the popup
        /// </summary>
        private void ScrollList(int step)
        {
            // With the designer sizes, 360 minus the 34-pixel panel leaves 326, which is 10 whole
            // rows. 14 profiles then allow top from 0 to 4, and a list of 10 or fewer keeps top at
            // 0.
            int rows = (ClientSize.Height - bottomPanel.Height) / RowHeight;
            top = Math.Max(0, Math.Min(top + step, MenuSubs().Count - rows));
            Invalidate();
        }

        private void ProfilesForm_Deactivate(object sender, EventArgs e)
        {
            // Any loss of focus closes the popup.
            Hide();
        }
    }
}
