/*
 * A single row of a TrimListView that shows a segment's name, start, end and length, formatted as
 * hh:mm:ss through VideoPlay.FormatTime. When the row is placed in a TrimListView, it reads that
 * parent's column offsets to size and center its four labels. It re-applies the layout whenever a
 * label's text changes. Mouse-downs on any child label are forwarded to the row as a
 * left-button-down message, so a click anywhere on the row reaches the row itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VideoConVerterApp
{
    public class TrimItem : UserControl
    {
        /// <summary>
        /// The Win32 left-button-down message code, sent to this control from its children's
        /// MouseDown handlers.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;
        #region Winfrom自动生成
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ShowNameLab = new System.Windows.Forms.Label();
            this.ShowStartTimeLab = new System.Windows.Forms.Label();
            this.ShowEndTimeLab = new System.Windows.Forms.Label();
            this.ShowTimeLengthLab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.ShowNameLab.AutoSize = true;
            this.ShowNameLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowNameLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ShowNameLab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ShowNameLab.Location = new System.Drawing.Point(14, 2);
            this.ShowNameLab.Name = "ShowNameLab";
            this.ShowNameLab.Size = new System.Drawing.Size(52, 13);
            this.ShowNameLab.TabIndex = 2;
            this.ShowNameLab.Text = "itemname";
            this.ShowNameLab.TextChanged += new System.EventHandler(this.ShowTimeLengthLab_TextChanged);
            this.ShowStartTimeLab.AutoSize = true;
            this.ShowStartTimeLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowStartTimeLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ShowStartTimeLab.Location = new System.Drawing.Point(176, 2);
            this.ShowStartTimeLab.Name = "ShowStartTimeLab";
            this.ShowStartTimeLab.Size = new System.Drawing.Size(49, 13);
            this.ShowStartTimeLab.TabIndex = 7;
            this.ShowStartTimeLab.Text = "00:00:00";
            this.ShowStartTimeLab.TextChanged += new System.EventHandler(this.ShowTimeLengthLab_TextChanged);
            this.ShowEndTimeLab.AutoSize = true;
            this.ShowEndTimeLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowEndTimeLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ShowEndTimeLab.Location = new System.Drawing.Point(336, 2);
            this.ShowEndTimeLab.Name = "ShowEndTimeLab";
            this.ShowEndTimeLab.Size = new System.Drawing.Size(49, 13);
            this.ShowEndTimeLab.TabIndex = 7;
            this.ShowEndTimeLab.Text = "00:00:00";
            this.ShowEndTimeLab.TextChanged += new System.EventHandler(this.ShowTimeLengthLab_TextChanged);
            this.ShowTimeLengthLab.AutoSize = true;
            this.ShowTimeLengthLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowTimeLengthLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ShowTimeLengthLab.Location = new System.Drawing.Point(501, 2);
            this.ShowTimeLengthLab.Name = "ShowTimeLengthLab";
            this.ShowTimeLengthLab.Size = new System.Drawing.Size(49, 13);
            this.ShowTimeLengthLab.TabIndex = 7;
            this.ShowTimeLengthLab.Text = "00:00:00";
            this.ShowTimeLengthLab.TextChanged += new System.EventHandler(this.ShowTimeLengthLab_TextChanged);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.ShowTimeLengthLab);
            this.Controls.Add(this.ShowEndTimeLab);
            this.Controls.Add(this.ShowStartTimeLab);
            this.Controls.Add(this.ShowNameLab);
            this.DoubleBuffered = true;
            this.Name = "TrimItem";
            this.Size = new System.Drawing.Size(618, 18);
            this.VisibleChanged += new System.EventHandler(this.TrimItem_VisibleChanged);
            this.ParentChanged += new System.EventHandler(this.TrimItem_ParentChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label ShowNameLab;
        private System.Windows.Forms.Label ShowStartTimeLab;
        private System.Windows.Forms.Label ShowEndTimeLab;
        private System.Windows.Forms.Label ShowTimeLengthLab;
        #endregion

        #endregion
        /// <summary>
        /// 获取片段选中时的颜色
        /// </summary>
        public Color SelectedColor
        {
            // Without a TrimListView parent, the current BackColor is returned, so selecting the
            // row then leaves its color unchanged.
            get
            {
                TrimListView p = this.Parent as TrimListView;
                if (p == null)
                {
                    return this.BackColor;
                }
                else
                {
                    return p.SelectedItemColor;
                }
            }
        }

        /// <summary>
        /// Holds the intended visibility. TrimItem_VisibleChanged restores it whenever Visible is
        /// changed by any other route.
        /// </summary>
        bool _isVisible = false;
        /// <summary>
        /// 设置是否可见
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
                this.Visible = value;
            }
        }

        int _startTime = 0;

        /// <summary>
        /// 片段起始时间
        /// </summary>
        public int StartTime
        {
            get { return _startTime; }
            // Each assignment refreshes all three time labels, because the length label depends on
            // both ends.
            set {
                _startTime = value;
                ChangeTimeShow();
            }
        }


        int _endTime = 0;

        /// <summary>
        /// 片段结束时间
        /// </summary>
        public int EndTime
        {
            get { return _endTime; }
            set
            {
                _endTime = value;
                ChangeTimeShow();
            }
        }

        /// <summary>
        /// Stored only. The length label is computed from EndTime minus StartTime, not from this
        /// value.
        /// </summary>
        int _trimLength = 0;

        /// <summary>
        /// 片段长度
        /// </summary>
        public int TrimLength
        {
            get { return _trimLength; }
            set { _trimLength = value; }
        }


        string _itemName;

        /// <summary>
        /// 片段名字
        /// </summary>
        public string ItemName
        {
            get { return _itemName; }
            set {
                _itemName = value;               
                // Setting the label text raises TextChanged, which re-applies the column layout
                // once it is known.
                ShowNameLab.Text = value; }
                
        }


        bool _selected;
        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                // Deselecting takes the parent's background. With no parent, the current color is
                // kept.
                this.BackColor = value ? SelectedColor : (this.Parent == null ? this.BackColor : this.Parent.BackColor);
            }
        }

        public TrimItem()
        {
            InitializeComponent();
            // Enables double-buffered painting to reduce flicker when the labels change.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            RegistMouseDownEvent(this);
        }
        private void RegistMouseDownEvent(Control con)
        {
            // One handler instance is created lazily and attached to every descendant. The
            // recursion reaches labels nested at any depth. Controls added after construction
            // don't get it.
            MouseEventHandler mouse = null;

            foreach (Control ctrl in con.Controls)
            {
                if (mouse == null)
                {
                    mouse = (sender, e) =>
                {
                    // wParam 1 is MK_LBUTTON and lParam zero is client point (0,0). The row sees
                    // the click as if it were at its top-left corner, whichever label was pressed.
                    FuncDLL.SendMessage(this.Handle, WM_LBUTTONDOWN, 1, IntPtr.Zero);
                };
                }
                ctrl.MouseDown += mouse;
                if (ctrl.Controls.Count > 0)
                {
                    RegistMouseDownEvent(ctrl);
                }
            }


        }

        private void ChangeTimeShow()
        {
            this.ShowStartTimeLab.Text = VideoPlay.FormatTime(this.StartTime);
            this.ShowEndTimeLab.Text = VideoPlay.FormatTime(this.EndTime);
            // The length shown is EndTime − StartTime in seconds. For example, 30 to 95 shows
            // 00:01:05.
            this.ShowTimeLengthLab.Text = VideoPlay.FormatTime(this.EndTime - this.StartTime);
            this.Invalidate(true);
        }

        /// <summary>
        /// Guards against re-entry, because assigning Visible inside the handler raises
        /// VisibleChanged again.
        /// </summary>
        private bool isSetting = false;

        private void TrimItem_VisibleChanged(object sender, EventArgs e)
        {
            if (!isSetting)
            {
                isSetting = true;
                this.Visible = IsVisible;
                isSetting = false;
            }
        }

        int _nameWidth = 0;
        int _startWidth = 0;
        int _endWidth = 0;
        int _lengthWidth = 0;

        bool _isSetColWidth = false;



        private void TrimItem_ParentChanged(object sender, EventArgs e)
        {
            TrimListView p = this.Parent as TrimListView;
            // -1 marks a column offset the parent has not set. Layout is applied only when all
            // four are known. Otherwise labels keep their designer positions.
            if (p != null && p.ElementTITitleL != -1 && p.ElementTIStartL != -1 && p.ElementTIEndL != -1 && p.ElementTILengthL != -1)
            {
                // Each column's width is the gap to the next column's left edge, and the last
                // column runs to the row's right edge. For example, offsets 10 and 170 give a name
                // column 160 wide.
                _nameWidth = p.ElementTIStartL - p.ElementTITitleL;
                _startWidth = p.ElementTIEndL - p.ElementTIStartL;
                _endWidth = p.ElementTILengthL - p.ElementTIEndL;
                _lengthWidth = this.Width - p.ElementTILengthL;

                _isSetColWidth = true;
                this.SetControlWidth();
                this.SetLabelCenter();
                return;
            }
            _isSetColWidth = false;
        }

        private void ShowTimeLengthLab_TextChanged(object sender, EventArgs e)
        {
            if (!_isSetColWidth)
            {
                return;
            }
            this.SetControlWidth();

            this.SetLabelCenter();
        }
        private void SetControlWidth()
        {
            // AutoSize is switched back on first, so each label measures its natural width. It is
            // clipped only when that width exceeds its column.
            ShowNameLab.AutoSize = true;
            ShowStartTimeLab.AutoSize = true;
            ShowEndTimeLab.AutoSize = true;
            ShowTimeLengthLab.AutoSize = true;
            if (ShowNameLab.Width > _nameWidth)
            {
                ShowNameLab.Width = _nameWidth;
                ShowNameLab.AutoSize = false;
            }
            if (ShowStartTimeLab.Width > _startWidth)
            {
                this.ShowStartTimeLab.Width = _startWidth;
                ShowStartTimeLab.AutoSize = false;
            }
            if (ShowEndTimeLab.Width > _endWidth)
            {
                this.ShowEndTimeLab.Width = _endWidth;
                ShowEndTimeLab.AutoSize = false;
            }
            if (ShowTimeLengthLab.Width > _lengthWidth)
            {
                ShowTimeLengthLab.Width = _lengthWidth;
                ShowTimeLengthLab.AutoSize = false;
            }
        }

        /// <summary>
        /// 让标签控件保持居中
        /// </summary>
        private void SetLabelCenter()
        {
            TrimListView p = this.Parent as TrimListView;
            if (_isSetColWidth)
            {
                // Each label is centered in its column. For example, a 160-wide start column at
                // offset 170 with a 49-wide label gives a left of 55 + 170 = 225. The parent is
                // used without a null check, which relies on _isSetColWidth being true only when
                // the last ParentChanged found a TrimListView.
                ShowNameLab.Left = (_nameWidth - ShowNameLab.Width) / 2 + p.ElementTITitleL;
                this.ShowStartTimeLab.Left = (_startWidth - ShowStartTimeLab.Width) / 2 + p.ElementTIStartL;
                this.ShowEndTimeLab.Left = (_endWidth - ShowEndTimeLab.Width) / 2 + p.ElementTIEndL;
                this.ShowTimeLengthLab.Left = (_lengthWidth - ShowTimeLengthLab.Width) / 2 + p.ElementTILengthL;
            }
        }
    }
}
