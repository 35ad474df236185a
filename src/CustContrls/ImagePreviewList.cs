/*
 * Shows a horizontal strip of thumbnails that can be scrolled and selected. Each image becomes a
 * PictureBox inside ShowPicPanel, and the strip scrolls by giving that panel a negative Left
 * inside ImageBorderPan. RollPic is the scroll thumb. RollPicLocationX turns the thumb's offset
 * into a panel offset through rollProportion, which ChangeRollPic recomputes after every add,
 * delete or clear. Selecting a thumbnail moves the border box and DeleteBtn onto it and raises
 * SelectedChanged, whose internal handler scrolls the strip. LeftBtn and RightBtn set a speed that
 * ImageMoveTimer decays each tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp.CustContrls
{
    /// <summary>
    /// 横排图片预览，类似水平的ListBox
    /// </summary>
    public partial class ImagePreviewList : UserControl
    {
        /// <summary>
        /// Thumbnails in display order; slot i sits at x = ElementSpacing + i * (width +
        /// ElementSpacing), and AddImage, DeleteBtn_Click and ChangeRollPic all rely on that
        /// layout.
        /// </summary>
        private List<PictureBox> _imageList = new List<PictureBox>();

        private int _elementSpacing = 2;
        /// <summary>
        /// 图片间隔大小
        /// </summary>
        public int ElementSpacing
        {
            get { return _elementSpacing; }
            set { _elementSpacing = value; }
        }

        private Size _elementImgSize;
        /// <summary>
        /// 缩略图大小
        /// </summary>
        public Size ElementImgSize
        {
            get { return _elementImgSize; }
            set
            {
                _elementImgSize = value;
                ShowPicPanel.Height = _elementImgSize.Height;
                // Centres the strip vertically in ImageBorderPan (>> 1 halves): a parent of 86 and
                // a height of 62 give Top 12. Needs ShowPicPanel to have a parent.
                ShowPicPanel.Top = (ShowPicPanel.Parent.Height - ShowPicPanel.Height) >> 1;
            }
        }

        private int moveSpeed = 0;
        /// <summary>
        /// 滚动条快进慢进
        /// </summary>
        private int MoveSpeed
        {
            get
            {
                return moveSpeed;
            }
            set
            {
                // Speed is clamped to ±MaxSpeed and forced to 0 while the thumb is hidden, so the
                // timer only runs while the content overflows and there is motion left.
                if (value > MaxSpeed)
                {
                    value = MaxSpeed;
                }
                if (value < -MaxSpeed)
                {
                    value = -MaxSpeed;
                }
                if (!RollPic.Visible)
                {
                    value = 0;
                }
                moveSpeed = value;
                ImageMoveTimer.Enabled = moveSpeed != 0;
            }
        }
        private const int MaxSpeed = 20;
        

        PictureBox _btPicBorderBox = null;
        //黄色的方框提示
        public PictureBox BtPicBorderBox
        {
            get { return _btPicBorderBox; }
            set { _btPicBorderBox = value; }
        }


        PictureBox _selectedItem = null;
        /// <summary>
        /// 当前选中的picturebox
        /// </summary>
        private PictureBox SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    if (_selectedItem != null)
                    {
                        // The border box becomes a child of the selected thumbnail and covers it,
                        // so it follows that thumbnail when the strip scrolls.
                        _btPicBorderBox.Parent = _selectedItem;
                        _btPicBorderBox.Size = _selectedItem.Size;
                    }
                    // A null selection gives IndexOf -1, keeping _selectedIndex at -1 when nothing
                    // is selected.
                    _selectedIndex = _imageList.IndexOf(_selectedItem);
                    if (SelectedChanged != null)
                    {
                        SelectedChanged(this, new EventArgs());
                    }
                }
            }
        }

        int _selectedIndex = -1;
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(-1)]
        /// <summary>
        /// 当前选中的picturebox的index
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                // Out-of-range values and the current index are ignored, so this setter can only
                // select an item, never clear the selection.
                if (_selectedIndex == value || value >= _imageList.Count || value < 0)
                {
                    return;
                }
                SelectedItem = _imageList[value];
            }
        }
        public bool CanDelete { get; set; }


        #region 事件
        public event EventHandler SelectedChanged;

        public delegate void DeletedEventHandler(object sender, int index);
        
        public event DeletedEventHandler DeletedFile;
        #endregion

        public ImagePreviewList()
        {
            this.InitializeComponent();

            // Subscribed before any outside handler can attach, so the internal scrolling and
            // delete-button placement run first.
            this.SelectedChanged += new EventHandler(ImagePreviewList_SelectedChanged);
            this.DoubleBuffered = true;
            _btPicBorderBox = new PictureBox();
            _btPicBorderBox.Location = new Point(0, 0);
            _btPicBorderBox.SizeMode = PictureBoxSizeMode.StretchImage;
            _btPicBorderBox.BackColor = Color.Transparent;
            // The strip starts at the origin, filling the border panel's height, until
            // ElementImgSize resizes and recentres it.
            ShowPicPanel.Height = ImageBorderPan.Height;
            ShowPicPanel.Location = new Point(0, 0);
        }

        /// <summary>
        /// 获取指定索引的image
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public PictureBox GetItemByIndex(int index)
        {
            return _imageList[index];
        }

        /// <summary>
        /// 添加一张图片
        /// </summary>
        /// <param name="img"></param>
        public void AddImage(Image img)
        {
            PictureBox pbTemp = new PictureBox();
            // Each thumbnail takes ElementImgSize as it is at the moment of adding.
            pbTemp.Size = ElementImgSize;
            int allItemCount = 0;
            foreach (var item in _imageList)
            {
                allItemCount++;
            }
            // Example: with 3 existing items, width 80 and spacing 2, the new one goes at 3 * 82 +
            // 2 = 248.
            int widthX = allItemCount * (pbTemp.Width + ElementSpacing) + ElementSpacing;
            pbTemp.Location = new Point(widthX, 0);
            pbTemp.Click += pbTemp_Click;
            pbTemp.BackColor = Color.Black;
            pbTemp.Image = img;
            pbTemp.SizeMode = PictureBoxSizeMode.StretchImage;
            pbTemp.BorderStyle = BorderStyle.None;
            ShowPicPanel.Controls.Add(pbTemp);
            _imageList.Add(pbTemp);
            ChangeRollPic();
        }


        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            if (CanDelete)
            {
                // The SelectedChanged handler parents DeleteBtn to the selected thumbnail, so its
                // Parent identifies the thumbnail to delete.
                PictureBox pb = DeleteBtn.Parent as PictureBox;
                if (pb != null)
                {
                    var index = _imageList.IndexOf(pb);
                    // Detaches DeleteBtn and the border box first, because disposing pb would
                    // otherwise dispose its child controls along with it.
                    DeleteBtn.Parent = null;
                    _btPicBorderBox.Parent = null;
                    ShowPicPanel.Controls.Remove(pb);
                    _imageList.Remove(pb);
                    pb.Dispose();
                    // Each later item moves left by one slot; the loop only runs when items
                    // remain, so _imageList[0] exists.
                    for (int i = index; i < _imageList.Count; i++ )
                    {
                        _imageList[i].Location = new Point(_imageList[i].Location.X -_imageList[0].Width - ElementSpacing, _imageList[i].Location.Y);
                    }
                    ChangeRollPic();
                    // Handlers receive the removed index after the layout and scroll bar are
                    // updated, but before the selection moves.
                    if (DeletedFile != null)
                    {
                        DeletedFile(this, index);
                    }
                    // After a deletion the selection goes to the first item, not to the deleted
                    // item's neighbour.
                    if (_imageList.Count > 0)
                    {
                        SelectedItem = _imageList[0];
                    }
                    else
                    {
                        SelectedItem = null;
                        SelectedIndex = -1;
                    }
                }
            }
        }

        /// <summary>
        /// 清除列表
        /// </summary>
        public void Clear()
        {
            ShowPicPanel.Controls.Clear();
            _imageList.Clear();
            // Raises SelectedChanged if something was selected; with the list empty, IndexOf
            // leaves the index at -1.
            SelectedItem = null;
            ChangeRollPic();
        }

        void pbTemp_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb != null)
            {
                SelectedItem = pb;
            }
        }

        void ImagePreviewList_SelectedChanged(object sender, EventArgs e)
        {
            if (CanDelete)
            {
                if (SelectedItem != null)
                {
                    // Pins the delete button to the top-right corner of the selected thumbnail.
                    DeleteBtn.Location = new Point(SelectedItem.Width - DeleteBtn.Width, 0);
                    DeleteBtn.Visible = true;
                    DeleteBtn.Parent = SelectedItem;
                }
            }
            if (SelectedItem != null)
            {
                int selectLocation = SelectedItem.Left;
                int rollSpan = ShowPicPanel.Left;    //上次滚动条下标  
                int borderW = ImageBorderPan.Width;    //缩略图边框宽度
                int newSpan = 0;

                // -rollSpan is the strip x at the visible left edge, and borderW - rollSpan -
                // width is the largest left at which the item still fits fully. Items that already
                // fit, or that start left of the view, cause no scrolling.
                if (selectLocation < -rollSpan || selectLocation <= borderW - rollSpan - SelectedItem.Width)
                {
                    //超出边界  不作计算
                }
                else
                {
                    // Converts the strip overflow into thumb pixels and rounds. Example: rollSpan
                    // -100, borderW 347 and width 80 give a limit of 367; an item at 410 overflows
                    // by 43, and with a proportion of 2 the thumb moves 22.
                    newSpan = (int)((selectLocation - (borderW - rollSpan - SelectedItem.Width)) / rollProportion + 0.5);
                }

                RollPicLocationX += newSpan;
                Refresh();
            }
        }

        /// <summary>
        /// 滚动条的位置
        /// </summary>
        private int RollPicLocationX
        {
            get { return RollPic.Location.X; }
            set
            {

                // Keeps the thumb within ImageBorderPan's horizontal span. RollPic and
                // ImageBorderPan share the user control's coordinates.
                if (value <= ImageBorderPan.Left)
                {
                    value = ImageBorderPan.Left;
                }
                else if (value >= ImageBorderPan.Left + ImageBorderPan.Width - RollPic.Width)
                {
                    value = ImageBorderPan.Left + ImageBorderPan.Width - RollPic.Width;
                }

                if (RollPic.Left == value)
                {
                    return;
                }

                // Example: with a proportion of 2 and the thumb 30 px right of the border's left
                // edge, the strip's Left becomes -60.
                int newLeft = Convert.ToInt32((value - ImageBorderPan.Left) * rollProportion);
                ShowPicPanel.Left = -(newLeft);
                RollPic.Left = value;

            }
        }
        /// <summary>
        /// Strip pixels moved per thumb pixel; it stays 0 until the content first overflows.
        /// </summary>
        double rollProportion = 0.0f;

        /// <summary>
        /// 改变滚动条状态
        /// </summary>
        private void ChangeRollPic()
        {
            //设置显示图片的容器的长度
            if (_imageList.Count <= 0)
            {
                ShowPicPanel.Width = 0;
            }
            else
            {
                // Example: 5 items of width 80 with spacing 2 give 5 * 82 + 2 = 412.
                ShowPicPanel.Width = (_imageList[0].Width + ElementSpacing) * _imageList.Count + ElementSpacing;
            }

            // When everything fits, the thumb is hidden and reset to the left edge, which also
            // returns the strip's Left to 0 if the thumb had moved.
            if (ShowPicPanel.Width <= ImageBorderPan.Width)
            {
                RollPic.Visible = false;
                RollPicLocationX = ImageBorderPan.Left;
                return;
            }
            else
            {
                // Example: a strip of 412, a border of 347 and a thumb of 101 give 65 / 246 ≈
                // 0.264.
                rollProportion = (double)(ShowPicPanel.Width - ImageBorderPan.Width) / (double)(ImageBorderPan.Width - RollPic.Width);
                RollPic.Visible = true;
            }
        }

        private void RollPic_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                RollPicIsMouseDown = true;
                // Mouse X is relative to RollPic, which moves with the drag, so e.X - MouseOldX is
                // the step that keeps the grab point under the cursor.
                MouseOldX = e.X;
            }
        }

        private void RollPic_MouseUp(object sender, MouseEventArgs e)
        {
            RollPicIsMouseDown = false;
        }

        /// <summary>
        /// 记录滚动块的鼠标移动前的位置
        /// </summary>
        private int MouseOldX = 1;
        private bool RollPicIsMouseDown = false;/*判断滚动块 是否被鼠标左键所按下*/
        private void RollPic_MouseMove(object sender, MouseEventArgs e)
        {
            if (RollPicIsMouseDown)
            {
                int spanX = e.X - MouseOldX;
                RollPicLocationX += spanX;
            }
        }

        private void LeftBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Repeated presses add up but are clamped, so the speed stays at -20; a non-zero speed
            // starts the timer.
            MoveSpeed -= MaxSpeed;
        }

        private void RightBtn_MouseDown(object sender, MouseEventArgs e)
        {
            MoveSpeed += MaxSpeed;
        }

        /// <summary>
        /// 控制滚动块实行缓冲运动
        /// </summary>
        private void ImageMoveTimer_Tick(object sender, EventArgs e)
        {
            // The speed decays by 2 toward zero every 50 ms tick. Starting at 20, the thumb moves
            // 18 + 16 + … + 2 = 90 px, and the timer stops once the speed reaches 0.
            if (MoveSpeed > 0)
            {
                MoveSpeed -= 2;
                if (MoveSpeed < 0)
                {
                    MoveSpeed = 0;
                }
            }
            else
            {
                MoveSpeed += 2;
                if (MoveSpeed > 0)
                {
                    MoveSpeed = 0;
                }
            }
            RollPicLocationX += MoveSpeed;
        }


        //选中的边框图片颜色
        private string pictureBoxBorderColorStr;
        public string PictureBoxBorderColorStr
        {
            get { return pictureBoxBorderColorStr;}
            set { pictureBoxBorderColorStr=value;}
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void ImagePreviewList_Load(object sender, EventArgs e)
        {
            // Keeps the strip at least as wide as its parent, so widths that ChangeRollPic sets
            // below that, including 0 for an empty list, end up at the parent's width.
            ShowPicPanel.MinimumSize = new Size(ShowPicPanel.Parent.Width, 0);
        } 
    }
}
