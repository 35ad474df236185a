/*
 * Keeps a vertically scrolling WinForms list of PlayListItem controls, with one selected item, and
 * supports adding, deleting, moving, clearing and renaming items. Items come in through AddItem,
 * either built from a native media-info pointer or passed in ready-made. The ControlAdded and
 * ControlRemoved handlers keep _controlItems in step with the child controls and re-lay them out
 * through ChangeWidth and SortItems. ItemsList holds the logical order but is only created in the
 * Load handler, so items can be added only after Load has run. Changing the selection raises
 * SelectedItemChanged, which this control handles itself to scroll the selection into view, and
 * each item's media changes are re-raised as MediaInfoChanged with the item as sender.
 */
using static VideoConVerterApp.StructDLL;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using VideoConVerterApp.Convercer;
using ProFile.Controls;
using ProjectInfoManger;

namespace VideoConVerterApp.CustContrls
{
    public class PlayListView : UserControl
    {
        /// <summary>
        /// Groups the four state bitmaps of one item button; the list only stores these and passes
        /// nothing of them on in the code shown here.
        /// </summary>
        public class BtnBmp
        {
            public Bitmap Normal;
            public Bitmap MouseDown;
            public Bitmap MouseOn;
            public Bitmap Disabled;
        }

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Load, ControlAdded, ControlRemoved and Resize handlers wired here create the item
        /// list and drive all layout, and AutoScroll supplies the vertical scrollbar that
        /// ShowSelectedItem moves.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.DoubleBuffered = true;
            this.Margin = new Padding(0);
            this.Name = "PlayListView";
            this.Size = new Size(537, 286);
            this.Load += new EventHandler(this.PlayListView_Load);
            this.ControlAdded += new ControlEventHandler(this.PlayListView_ControlAdded);
            this.ControlRemoved += new ControlEventHandler(this.PlayListView_ControlRemoved);
            this.Resize += new EventHandler(this.PlayListView_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The control subscribes to its own SelectedItemChanged here, before any outside handler
        /// can, so every selection change first scrolls the item into view.
        /// </summary>
        public PlayListView()
        {
            _items = null;
            InitializeComponent();
            BackgroundImageLayout = ImageLayout.Tile;
            SelectedItemChanged += PlayListView_SelectedItemChanged;
            DoubleBuffered = true;
        }

        [Browsable(true), Description("当有列表项的媒体信息发生改变时")]
        public event EventHandler MediaInfoChanged;

        [Browsable(true), Description("控件选择项发生改变时")]
        public event EventHandler SelectedItemChanged;

        /// <summary>
        /// Pixels held back for the vertical scrollbar when item width is computed.
        /// </summary>
        private int _scrollWidth = 17;
        /// <summary>
        /// Item widths with and without the scrollbar, recomputed on each Resize and applied by
        /// ChangeWidth.
        /// </summary>
        private int _itemsWidth_scrollVisible;
        private int _itemsWidth_scrollHide;
        private int _elementLineSpacing = 2;

        private int _elementColumnSpacing = 2;

        public Bitmap ListItemsBackImage { get; set; }
        public Bitmap ListItemsAudioStreamImage { get; set; }

        public Bitmap ListItemsOutNameImage { get; set; }

        public Bitmap ListItemsFileTimeImage { get; set; }
        public Bitmap ListItemsViewSizeImage { get; set; }
        public Bitmap ListItemsAudioInfoImage { get; set; }

        public Bitmap ListItemsSubTitleImage { get; set; }

        public Bitmap ListItemsOperationPanelBackImage { get; set; }

        public BtnBmp ListItemsAudioStreamBtnImage { get; set; }
        public BtnBmp ListItemsMoveUpBtnImage { get; set; }
        public BtnBmp ListItemsMoveDownBtnImage { get; set; }
        public BtnBmp ListItemsDeleteBtnImage { get; set; }
        public BtnBmp ListItemsStopBtnImage { get; set; }
        public BtnBmp ListItemsStopBtnImageB { get; set; }

        public Bitmap ListItemsThumbnailVideo { get; set; }
        public Bitmap ListItemsThumbnailAudio { get; set; }
        public Bitmap ListItemsProgressBackImage { get; set; }
        public Bitmap ListItemsProgressForeImage { get; set; }
        public Bitmap ListItemsConvertTypeMouseOnImage { get; set; }
        public Bitmap ListItemsConvertTypeMouseDownImage { get; set; }
        public Bitmap ListItemsConvertStateSuccessImage { get; set; }
        public Bitmap ListItemsConvertStateFailedImage { get; set; }

        /// <summary>
        /// Unlike ElementColumnSpacing, setting this does no re-layout; the new gap shows at the
        /// next SortItems or AddItem.
        /// </summary>
        public int ElementLineSpacing
        {
            get { return _elementLineSpacing; }
            set { _elementLineSpacing = value; }
        }

        public int ElementColumnSpacing
        {
            get { return _elementColumnSpacing; }
            // This only recomputes the two stored widths; existing items get them at the next add
            // or remove, through ChangeWidth.
            set
            {
                _elementColumnSpacing = value;
                PlayListView_Resize(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Logical item order, which SortItems follows; it can differ from the order of Controls
        /// and of _controlItems.
        /// </summary>
        private List<PlayListItem> _items;

        [Browsable(false), Bindable(false), Description("当前所有listItem的集合")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<PlayListItem> ItemsList
        {
            get { return _items; }
            
        }

        private PlayListItem _selectedItem;

        public PlayListItem SelectedItem
        {
            get { return _selectedItem; }
            // Assigning the current value does nothing; otherwise the old item loses its Selected
            // flag and the event fires, even when the new value is null.
            set
            {
                if (_selectedItem != value)
                {
                    if (_selectedItem != null)
                    {
                        _selectedItem.Selected = false;
                    }
                    _selectedItem = value;
                    if (_selectedItem != null)
                    {
                        _selectedItem.Selected = true;
                    }
                    if (SelectedItemChanged != null)
                    {
                        SelectedItemChanged(this, new EventArgs());
                    }
                }
            }
        }

        private void PlayListView_SelectedItemChanged(object sender, EventArgs e)
        {
            ShowSelectedItem();
        }

        /// <summary>
        /// Child Top values are relative to the visible area. Above the view, e.g. scroll 120 and
        /// Top -30, the new value is 90. Below it, DisplayRectangle.Top is minus the scroll offset,
        /// so with scroll 100, Top 250, Height 60 and control height 286 the result is
        /// 250+60+100-286 = 124. If both tests match, the second wins; negative results are
        /// ignored.
        /// </summary>
        public void ShowSelectedItem()
        {
            if (SelectedItem == null) return;
            int newscrollvalue = -1;
            if (SelectedItem.Top < 0)
            {
                newscrollvalue = VerticalScroll.Value + SelectedItem.Top;
            }
            if (SelectedItem.Top + SelectedItem.Height > this.Height)
            {
                newscrollvalue = SelectedItem.Top + SelectedItem.Height -
                    DisplayRectangle.Top - this.Height;
            }
            if (newscrollvalue >= 0)
            {
                // Setting Value outside the scrollbar's Minimum to Maximum throws
                // ArgumentOutOfRangeException, which is swallowed here, leaving the position
                // unchanged.
                try
                {
                    VerticalScroll.Value = newscrollvalue;
                    VerticalScroll.Value = newscrollvalue;
                }
                catch
                {
                    ;
                }
            }
        }

        /// <summary>
        /// Every PlayListItem child, in the order it was added to Controls. It is used only to
        /// measure height and to set widths.
        /// </summary>
        private readonly List<Control> _controlItems = new List<Control>();

        /// <summary>
        /// Adds one line gap per visible item, e.g. three visible 60-pixel items with spacing 2
        /// give 186.
        /// </summary>
        private int _itemsHeight
        {
            get
            {
                int height = 0;
                foreach (Control cont in _controlItems)
                {
                    if (cont.Visible)
                    {
                        height = height + ElementLineSpacing + cont.Height;
                    }
                }
                return height;
            }
        }

        private int _itemsCount
        {
            get
            {
                int count = 0;
                foreach (Control cont in _controlItems)
                {
                    if (cont.Visible)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// The new item is already in ItemsList when this runs, so SortItems places it together
        /// with the rest.
        /// </summary>
        private void PlayListView_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is PlayListItem)
            {
                _controlItems.Add(e.Control);
                if (_controlItems.Count > 0)
                {
                    ChangeWidth(_controlItems);
                    this.SortItems();
                }
            }
        }

        /// <summary>
        /// While ClearItems runs, _isClear skips re-layout so each removal does not restack the
        /// remaining items; after the last item goes there is nothing to lay out.
        /// </summary>
        private void PlayListView_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control is PlayListItem)
            {
                _controlItems.Remove(e.Control);
                if (_isClear) return;
                if (_controlItems.Count > 0)
                {
                    ChangeWidth(_controlItems);
                    this.SortItems();
                }
            }
        }

        /// <summary>
        /// Picks the narrower width once visible items fill the control's height. At width 537 and
        /// column spacing 2 that is 516 rather than 533. Hidden items keep their old width.
        /// </summary>
        private void ChangeWidth(List<Control> controls)
        {
            int width = this._itemsHeight >= this.Height ? _itemsWidth_scrollVisible : _itemsWidth_scrollHide;
            foreach (Control item in controls)
            {
                if (item.Visible && item.Width != width)
                {
                    item.Width = width;
                }
            }
        }

        /// <summary>
        /// Only stores the widths; nothing is resized until ChangeWidth runs.
        /// </summary>
        private void PlayListView_Resize(object sender, EventArgs e)
        {
            _itemsWidth_scrollVisible = this.Width - ElementColumnSpacing*2 - _scrollWidth;
            _itemsWidth_scrollHide = this.Width - ElementColumnSpacing*2;
        }

        /// <summary>
        /// Maps each stream index below m_AudioStreamCnt to its name and hands the map to the item
        /// with the default stream index.
        /// </summary>
        private void SetItemAudioStreams(PlayListItem listItem)
        {
            Dictionary<int, string> streams = new Dictionary<int, string>();
            for (int index = 0; index < listItem.ItemConfigInfo.MediaItemInfo.Info.m_AudioStreamCnt; index++)
            {
                streams.Add(index, listItem.ItemConfigInfo.MediaItemInfo.Info.m_AudioStreamInfo[index].m_audioStreamName);
            }
            listItem.SetAudioStreamArr(streams, listItem.ItemConfigInfo.MediaItemInfo.Info.m_defaultAudioStream);
        }

        /// <summary>
        /// ItemsList must already exist. The item is placed below the visible items, shifted by the
        /// current scroll, e.g. 3 visible 60-pixel items, spacing 2 and scroll 0 give top 3*62+2 =
        /// 188. PFileInfo must point to a native MediaInfo, which PtrToStructure copies into a
        /// managed value.
        /// </summary>
        public void AddItem(int TypeId, string fileName, IntPtr PFileInfo, string thumbnailImagePath)
        {
            PlayListItem liItem = new PlayListItem();
            liItem.MouseDown += listItem_Click;
            liItem.DeleteItem += listItem_DeleteItem;
            liItem.MoveUpItem += listItem_MoveUpItem;
            liItem.MoveDownItem += listItem_MoveDownItem;
            int index = 0;
            foreach (PlayListItem item in ItemsList)
            {
                if (item.Visible)
                {
                    index++;
                }
            }

            int top = index * (liItem.Height + ElementLineSpacing) + ElementLineSpacing - VerticalScroll.Value;
            liItem.Location = new Point(ElementColumnSpacing,
                 top);
            // This width follows the scrollbar as it is now; ChangeWidth corrects it when
            // Controls.Add raises ControlAdded.
            liItem.Width = VerticalScroll.Visible ? this.Width - ElementColumnSpacing * 2 - _scrollWidth : this.Width - ElementColumnSpacing * 2;
            MediaInfo info = (MediaInfo)Marshal.PtrToStructure(PFileInfo, typeof(MediaInfo));
            MediaItem mediaItem = new MediaItem();
            mediaItem.FileName = fileName;
            mediaItem.MediaType = VideoMediaTypes.VIDEO_MEDIA_TYPE_NORMAL;
            mediaItem.Info = info;
            mediaItem.MediaEndPos = info.m_Duration;
            mediaItem.RotateAngle = RotateAngles.ROTATE_ANGLE_0;
            mediaItem.CropW =info.m_Width;
            mediaItem.CropH = info.m_Height;
            mediaItem.ViewType = ViewTypes.Original;
            // Files that VideoPlay.IsVideo rejects get video disabled (1).
            mediaItem.VideoDisable = VideoPlay.IsVideo(fileName) ? 0 : 1;
            // XOR with 1 flips the default stream's flag, so a stream flag of 1 gives AudioDisable
            // 0, and 0 gives 1.
            mediaItem.AudioDisable = info.m_AudioStreamInfo[info.m_defaultAudioStream].m_bAudioStream ^ 1;
            mediaItem.AudioStreamIndex = info.m_defaultAudioStream;
            mediaItem.EffectID = Effects.No_Effect;
            mediaItem.Cbsize = Marshal.SizeOf(mediaItem);
            liItem.ItemConfigInfo.MediaItemInfo = mediaItem;
            liItem.ItemConfigInfo.ConvertOptionInfo = new ConvertOption();
            this.SetItemAudioStreams(liItem);

            liItem.VideoOutName = Path.GetFileNameWithoutExtension(fileName);
            liItem.ThumbnailImagePath = thumbnailImagePath;
            liItem.ConverterTypeId = TypeId;
            // The handler captures liItem so listeners receive the list item, not the config
            // object, as sender.
            liItem.ItemConfigInfo.MediaItemInfoChanged += (senderInfo, eInfo) =>
            {
                if (MediaInfoChanged != null)
                {
                    MediaInfoChanged(liItem, EventArgs.Empty);
                }
            };
            // Added to ItemsList before Controls so the layout run by ControlAdded includes it;
            // selecting it afterwards scrolls it into view.
            ItemsList.Add(liItem);
            Controls.Add(liItem);
            SelectedItem = liItem;
            Refresh();
        }

        /// <summary>
        /// Takes an already configured item, whose ItemConfigInfo.MediaItemInfo must be filled
        /// before SetItemAudioStreams reads it.
        /// </summary>
        public void AddItem(PlayListItem pli)
        {
            pli.MouseDown += listItem_Click;
            pli.DeleteItem += listItem_DeleteItem;
            pli.MoveUpItem += listItem_MoveUpItem;
            pli.MoveDownItem += listItem_MoveDownItem;
            int index = 0;
            foreach (PlayListItem item in ItemsList)
            {
                if (item.Visible)
                {
                    index++;
                }
            }

            int top = index * (pli.Height + ElementLineSpacing) + ElementLineSpacing - VerticalScroll.Value;
            pli.Location = new Point(ElementColumnSpacing,
                 top);
            pli.Width = VerticalScroll.Visible ? this.Width - ElementColumnSpacing * 2 - _scrollWidth : this.Width - ElementColumnSpacing * 2;
            pli.VideoOutName = pli.VideoOutName;   //出名重写设置
            pli.ItemConfigInfo.MediaItemInfoChanged += (senderInfo, eInfo) =>
            {
                if (MediaInfoChanged != null)
                {
                    MediaInfoChanged(pli, EventArgs.Empty);
                }
            };
            ItemsList.Add(pli);
            SetItemAudioStreams(pli);
            // Setting Parent adds the item to Controls, which raises ControlAdded and its width
            // and order re-layout.
            pli.Parent = this;
            SelectedItem = pli;
            this.Invalidate(true);
        }

        /// <summary>
        /// Returns name unchanged if no other item uses it, else appends _1, _2 and so on, e.g.
        /// with "clip" and "clip_1" taken it returns "clip_2". Passing pli excludes that item, so
        /// an item keeps its own name; nothing is assigned here.
        /// </summary>
        public string SetItemName(string name, PlayListItem pli = null)
        {
            int n = 1;
            var curName = name;
            while (ItemsList.Exists(item => item.VideoOutName == curName && item != pli))
            {
                curName = name + "_" + n;
                n++;
            }
            return curName;
        }

        private void listItem_DeleteItem(object sender, EventArgs e)
        {
            PlayListItem item = sender as PlayListItem;
            if (item != null)
            {
                DeleteItem(item);
            }
        }

        //删除功能（包括插入项的删除）
        public void DeleteItem(PlayListItem pli)
        {
            // For a grouped sub-item, a hidden parent whose only sub-item this is gets deleted
            // too. Otherwise the timespan at the sub-item's index is removed before the sub-item,
            // because Remove would shift that index.
            if (pli.GroupParentItem != null)
            {
                PlayListItem gpi = pli.GroupParentItem;
                if (gpi.GroupSubItems.Count == 1 && !gpi.Visible)
                {
                    DeleteItem(gpi);
                }
                else
                {
                    gpi.MediaTimespans.RemoveAt(gpi.GroupSubItems.IndexOf(pli));
                    gpi.GroupSubItems.Remove(pli);
                }
            }

          
            // The old index is kept so a neighbour can be selected after removal.
            int index = ItemsList.IndexOf(pli);
            ItemsList.Remove(pli);
            Controls.Remove(pli);

            // Clearing first deselects the removed item. The search starts at the old index, now
            // the next item, and walks forward to a visible one. Hitting the end restarts backward
            // from index-1. Deleting B from A,B,C with C hidden selects A. If nothing visible
            // remains, nothing is selected.
            SelectedItem = null;
            if (ItemsList.Count > 0)
            {
                int i = index;
                int _delta = index == ItemsList.Count ? -1 : 1;
                while (SelectedItem == null && i >= 0)
                {
                    if (i == ItemsList.Count) { _delta = -1; i = index - 1; continue; }
                    if (ItemsList[i].Visible) SelectedItem = ItemsList[i];
                    i = i+ _delta;
                }
            }

        }


        /// <summary>
        /// Removes every item whose group parent is pli from both ItemsList and Controls, each
        /// removal restacking the rest; pli and its own sub-item and timespan lists are left as
        /// they are.
        /// </summary>
        public void ClearSubItemsByItem(PlayListItem pli)
        {
            ItemsList.RemoveAll(delegate (PlayListItem pliTemp)
            {
                if (pliTemp.GroupParentItem == pli)
                {
                    Controls.Remove(pliTemp);
                    return true;
                }
                return false;
            });
        }


        /// <summary>
        /// The copy lets items be disposed after Controls is cleared. The control is left hidden;
        /// showing it again is up to the caller.
        /// </summary>
        public void ClearItems()
        {
            _isClear = true;
            Hide();
            SelectedItem = null;
            List<PlayListItem> removed = new List<PlayListItem>(ItemsList);
            ItemsList.Clear();

            Controls.Clear();
            removed.ForEach(item => item.Dispose());
            _isClear = false;
        }

        public void listItem_Click(object sender, MouseEventArgs e)
        {
            // Clicks cannot change the selection while a conversion is running.
            if (ConverterManager.IsConverting) return;
            PlayListItem pli = sender as PlayListItem;
            if (pli != null && SelectedItem != pli)
            {
                SelectedItem = pli;
            }
        }

        /// <summary>
        /// List positions count hidden items too, so moving past a hidden item changes the order
        /// without any visible change.
        /// </summary>
        private void listItem_MoveDownItem(object sender, EventArgs e)
        {
            PlayListItem pli = sender as PlayListItem;
            MoveItems(ItemsList.IndexOf(pli) + 1, pli);
        }

        private void listItem_MoveUpItem(object sender, EventArgs e)
        {
            PlayListItem pli = sender as PlayListItem;
            MoveItems(ItemsList.IndexOf(pli) - 1, pli);
        }

        /// <summary>
        /// Removing and reinserting one step away swaps pli with its neighbour; out-of-range
        /// targets at either end are ignored. Re-selecting scrolls the moved item into view.
        /// </summary>
        private void MoveItems(int index, PlayListItem pli)
        {
            if (index < ItemsList.Count && index > -1)
            {
                ItemsList.Remove(pli);
                ItemsList.Insert(index, pli);
                SortItems();
                pli.IsMouseEntered = pli.IsMouseEntered;
                SelectedItem = pli;
            }
        }

        /// <summary>
        /// DisplayRectangle.Top is minus the scroll offset, so positions stay right while scrolled.
        /// Each item's own Height is the row step, so rows are even only when all items share one
        /// height.
        /// </summary>
        public void SortItems(Control control = null)
        {
            int index = 0;
            for (int i = 0; i < ItemsList.Count; i++)
            {
                if (ItemsList[i].Visible)
                {
                    ItemsList[i].Top = index * (ItemsList[i].Height + ElementLineSpacing) + ElementLineSpacing + DisplayRectangle.Top;
                    index++;
                }
            }
        }

        private void PlayListView_Load(object sender, EventArgs e)
        {
            // Runs once per Load; until then ItemsList is null.
            if (_items == null)
            {
                _items = new List<PlayListItem>();
            }
        }

        /// <summary>
        /// True only while ClearItems runs.
        /// </summary>
        bool _isClear;

        /// <summary>
        /// Applies the chosen profile id to the item held by ConverterManager, keeps it as the
        /// user's default and tells the main window, so the top-level control must be a MainForm. A
        /// repeated id is taken out first, and the id is then put at the front of the recent list
        /// that the profiles form is given.
        /// </summary>
        internal void Profilesform_SubClick(ProfilesForm.ProfileIcon e)
        {
            PlayListItem pli =
                (PlayListItem)ConverterManager.ConvertProFile.control;
            pli.ConverterTypeId = e.Id;
            SysSetInfo.SysUserSetInfo.VideTypeId = e.Id;

            MainForm mf = this.TopLevelControl as MainForm;
            mf.LastConvertOptionChanged();

            if (SysSetInfo.SysUserSetInfo.RecentList == null)
            {
                SysSetInfo.SysUserSetInfo.RecentList = new List<int>();
            }
            if (SysSetInfo.SysUserSetInfo.RecentList.Contains(e.Id))
                SysSetInfo.SysUserSetInfo.RecentList.Remove(e.Id);
            else
            {
                for (int i = 6; i < SysSetInfo.SysUserSetInfo.RecentList.Count; i++)
                    SysSetInfo.SysUserSetInfo.RecentList.RemoveAt(i);
            }
            SysSetInfo.SysUserSetInfo.RecentList.Insert(0, e.Id);
            ConverterManager.ConvertProFile.Profilesform.UpdateRecentList
                (SysSetInfo.SysUserSetInfo.RecentList.ToArray());
        }

    }
}
