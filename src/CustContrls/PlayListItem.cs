/*
 * Shows one media item as a row in a PlayListView and drives its conversion display: thumbnail,
 * output name, duration, output size, audio-stream menu, convert-profile button and progress.
 * Control rectangles come from the skin's XML file at construction, and skin images and colours
 * are copied from the parent PlayListView once the item is parented. Setting ConverterTypeId
 * builds a convert-option struct from the chosen profile and stores it in ItemConfigInfo, whose
 * change events refresh the duration and size labels. ConvertState moves between DEFAULT,
 * ALLOWCONVERT, CONVERTING, SUCCESS, FAILED and FORBIDDEN, either through the setter or through
 * window messages in DefWndProc; while CONVERTING, a timer polls ConverterManager for progress.
 * Renaming happens in OutNameText, watched by a low-level mouse hook that hides the box on a click
 * outside it, and hiding the box commits the name.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using ProFile;
using ProFile.Controls;
using ProfileForm = ProFile.Controls.ProfilesForm;
using VideoConVerterApp.Convercer;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace VideoConVerterApp.CustContrls
{
    [Serializable]
    public partial class PlayListItem : UserControl
    {
        /// <summary>
        /// Handlers get the previous state as an argument and read the new one from the sender's
        /// ConvertState, which the setter assigns before raising the event.
        /// </summary>
        public delegate void StateChangeHandler(object sender, ConvertStates oldState);
        /// <summary>
        /// These three events are raised by the Up, Down and Delete buttons with this item as
        /// sender; the owner does the actual reorder or removal.
        /// </summary>
        public event EventHandler DeleteItem;
        public event EventHandler MoveUpItem;
        public event EventHandler MoveDownItem;
        /// <summary>
        /// Raised only when the state really changes; the constructor subscribes
        /// PlayListItem_ConvertStateChanged first, so the item's own layout switch runs before any
        /// outside handler added later.
        /// </summary>
        public event StateChangeHandler ConvertStateChanged;


        /// <summary>
        /// Window message ids handled in DefWndProc: MSG_CONVERTER_END promotes a running item to
        /// SUCCESS, and MSG_CONVERTER_CHANGE carries the new state in WParam; the change id is
        /// public so other code can send it to this control's handle.
        /// </summary>
        private const int MSG_CONVERTER_END = 2025;
        public const int MSG_CONVERTER_CHANGE = 2026;
        /// <summary>
        /// WH_MOUSE_LL selects a low-level mouse hook for SetWindowsHookEx; the two button-down ids
        /// are the presses the hook reacts to, and WM_LBUTTONDOWN is also sent to this control to
        /// forward clicks from child controls.
        /// </summary>
        private const int WH_MOUSE_LL = 14;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;

        /// <summary>
        /// One ToolTip shared by every item; the first constructed item creates it and later items
        /// reuse it.
        /// </summary>
        private static ToolTip toolTip;

        /// <summary>
        /// Profile icon cut from the profile sprite sheet in GetOptionsById;
        /// SetConvertTypeSelectBtnImage centres it on the ConvertTypeBtn state images.
        /// </summary>
        private Bitmap _convertTypeImage;
        /// <summary>
        /// Width in pixels of the fixed left and right caps of the row background, read from the
        /// skin XML; GetBackImage tiles the part between them.
        /// </summary>
        private int _backSideWidth;
        /// <summary>
        /// Hover counter rather than a flag: each child's MouseEnter adds one and its MouseLeave
        /// subtracts one 50 ms later, so the hover buttons stay up while the pointer moves from one
        /// child to another.
        /// </summary>
        private int _isMouseEntered;
        private String _thumbnailImagePath;
        private int _converterTypeId;
        private String _videoName;
        private Boolean _selected;
        private ConvertStates _convertState;
        /// <summary>
        /// Holds the media item and convert options for this row; both of its change events go to
        /// _itemConfigInfo_Changed.
        /// </summary>
        private ItemConfigInfo _itemConfigInfo;
        /// <summary>
        /// Clip ranges of the item; with IsMerge their lengths are summed for the duration label,
        /// and a grouped sub-item finds its own span here by its index in GroupSubItems.
        /// </summary>
        private List<VideoTimespan> _mediaTimespans;
        /// <summary>
        /// For a sub-item, the parent whose _mediaTimespans entry at this item's GroupSubItems
        /// index holds its output name, so those two lists must be kept in the same order.
        /// </summary>
        private PlayListItem _groupParentItem;
        private List<PlayListItem> _groupSubItems = new List<PlayListItem>();
        /// <summary>
        /// Starts true; the IsMerge setter also shows or hides the whole row.
        /// </summary>
        private Boolean _isMerge = true;

        /// <summary>
        /// Handled messages still fall through to base.DefWndProc after the state is updated.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case MSG_CONVERTER_END:
                    // The end message only turns CONVERTING into SUCCESS; an item already stopped
                    // (FORBIDDEN) or FAILED keeps its state, but FunctionIdens is set to 2 in
                    // every case.
                    if (ConvertState == ConvertStates.CONVERTING)
                    {
                        ConvertState = ConvertStates.SUCCESS;
                    }
                    ConverterManager.FunctionIdens = 2;
                    break;
                case MSG_CONVERTER_CHANGE:
                    // WParam is cast straight to ConvertStates, so the sender must pass the enum's
                    // integer value; the setter ignores a value equal to the current state.
                    ConvertState = (ConvertStates)(int)m.WParam;
                    break;
            }
            base.DefWndProc(ref m);
        }

        /// <summary>
        /// Order matters: InitializeComponent creates the controls that LoadControlRectangle then
        /// moves and sizes, and that method reads the skin XML, so a missing or malformed layout
        /// file makes the constructor throw.
        /// </summary>
        public PlayListItem()
        {
            InitializeComponent();
            // Paints the whole control in WM_PAINT through an off-screen buffer, so the composed
            // background does not flicker when redrawn.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            LoadControlRectangle();

            // ItemConfigInfo is created here so its change events are wired before any caller sets
            // media or convert options; both events run the same refresh.
            _itemConfigInfo = new ItemConfigInfo();
            _itemConfigInfo.ConvertOptionInfoChanged += _itemConfigInfo_Changed;
            _itemConfigInfo.MediaItemInfoChanged += _itemConfigInfo_Changed;

            _mediaTimespans = new List<VideoTimespan>();

            // The item listens to its own event, so every state change passes through the layout
            // switch in PlayListItem_ConvertStateChanged.
            ConvertStateChanged += PlayListItem_ConvertStateChanged;

            // ConvertTypeBtn gets its press and click handlers in code: MouseDown selects the row,
            // MouseClick opens the profile chooser.
            ConvertTypeBtn.MouseDown += ConvertTypeBtn_MouseDown;
            ConvertTypeBtn.MouseClick += ConvertTypeBtn_MouseClick;

            // Created lazily by the first item; the delays are in milliseconds, and ShowAlways
            // lets the tip show while the form is not active.
            if (toolTip == null)
            {
                toolTip = new ToolTip();

                toolTip.AutoPopDelay = 3000;
                toolTip.InitialDelay = 1000;
                toolTip.ReshowDelay = 500;
                toolTip.ShowAlways = true; 
            }
        }

        /// <summary>
        /// Moves the labels, icons, buttons and the operation panel onto MainImage, whose Image is
        /// the composed row background, so their transparent backgrounds show that image; each
        /// Location keeps its numbers but now counts from MainImage's corner.
        /// </summary>
        private void PlayListItem_Load(object sender, EventArgs e)
        {
            MainImage.ImeMode = ImeMode.Inherit;
            OutNamePic.Parent = MainImage;
            OutNameLab.Parent = MainImage;

            FileTimePic.Parent = MainImage;
            FileTimeLab.Parent = MainImage;

            ViewSizePic.Parent = MainImage;
            ViewSizeLab.Parent = MainImage;

            AudioInfoLab.Parent = MainImage;
            AudioInfoPic.Parent = MainImage;
            AudioInfoLab.Parent = MainImage;

            SubTitleLab.Parent = MainImage;
            labProgress.Parent = MainImage;
            SubTitlePic.Parent = MainImage;

            ThumbnailPic.Parent = MainImage;

            AudioStreamPic.Parent = MainImage;
            AudioStreamPic.BackColor = Color.Transparent;

            AudioStreamBtn.Parent = MainImage;
            AudioStreamBtn.BackColor = Color.Transparent;

            ConvertTypeBtn.Visible = true;
            ConvertTypeBtn.BackColor = Color.Transparent;

            ConvertProgressBar.Parent = MainImage;

            OutNameText.Parent = MainImage;
            // Keeps the edit box above OutNameLab, which sits in the same area, so the box covers
            // the label while renaming.
            OutNameText.BringToFront();
            // MainImage spans the full row width so the background composed by GetBackImage covers
            // the entire item.
            MainImage.Width = Width;
            pan_operation.Parent = MainImage;
            ConvertProgressBar.BringToFront();
            labProgress.BringToFront();

            // Runs after reparenting, so the walk from this control reaches the moved children
            // through MainImage and pan_operation.
            RegistMouseDownEvent(this);
        }

        /// <summary>
        /// Fills a convert-option struct from the profile whose Id matches _id, reading each
        /// setting from the profile's CusConfigList by name; defaultValue is an index into
        /// ListItems and that entry's StrValue is the real setting. If no profile matches,
        /// profileIcon is null and the first member access throws, which the ConverterTypeId setter
        /// catches.
        /// </summary>
        private void GetOptionsById(int _id)
        {
            ProfileForm.ProfileIcon profileIcon = ConverterManager.ConvertProFile.ProFileSubRList.Find(profileI => profileI.Id == _id);
            var convertOption = new StructDLL.ConvertOption();

            // Only the extension is stored here: an ExtName of "avi" gives ".avi".
            convertOption.outfile = "." + profileIcon.ExtName;
            convertOption.format = profileIcon.Format;

            // Device, like the other numeric fields, is copied only when the text is all digits;
            // otherwise the field keeps its default.
            if (IsNumber(profileIcon.Device))
            {
                convertOption.device = Convert.ToInt32(profileIcon.Device);
            }

            //a type audio v video
            if (IsNumber(profileIcon.Type))
            {
                // A Type of 2 disables audio and 1 disables video; any other number leaves both
                // streams enabled.
                int type = Convert.ToInt32(profileIcon.Type);

                if (type == 2)
                {
                    convertOption.audio_disable = 1;
                }
                if (type == 1)
                {
                    convertOption.video_disable = 1;
                }
            }

            // Profiles with video disabled skip the size, frame rate, video codec and video
            // bitrate settings, leaving those fields at their defaults.
            if (convertOption.video_disable == 0)
            {
                //size
                TagConfigItem sizeItem = profileIcon.CusConfigList.Find(tci => tci.name == "s");
                if (IsNumber(sizeItem.defaultValue) == true)
                {
                    // The chosen size entry is parsed by form: "640x480" splits on 'x' into Width
                    // 640 and Height 480, "Custom" takes the crop size from the media item, and
                    // "Smart-Fit" leaves both zero; aspect is set to 1:1 in every case.
                    string strSize = sizeItem.ListItems[Convert.ToInt32(sizeItem.defaultValue)].StrValue;
                    convertOption.aspect_height = 1;
                    convertOption.aspect_width = 1;

                    if (strSize.Contains("x"))
                    {
                        string[] strSizeArr = strSize.Split('x');
                        convertOption.Width = Convert.ToInt32(strSizeArr[0]);
                        convertOption.Height = Convert.ToInt32(strSizeArr[1]);
                    }
                    else if (strSize == "Custom")
                    {
                        var mediaItem = ItemConfigInfo.MediaItemInfo;
                        convertOption.Width = mediaItem.CropW;
                        convertOption.Height = ItemConfigInfo.MediaItemInfo.CropH;
                    }
                    else if (strSize == "Smart-Fit")
                    {
                        // A zero size later makes _itemConfigInfo_Changed ask
                        // ConverterManager.CheckResolution for both dimensions.
                        convertOption.Width = convertOption.Height = 0;
                    }
                }
                //frame rate
                TagConfigItem rateItem = profileIcon.CusConfigList.Find(tci => tci.name == "r");
                if (IsNumber(rateItem.defaultValue) == true)
                {
                    string strRate = rateItem.ListItems[Convert.ToInt32(rateItem.defaultValue)].StrValue;
                    // The trimmed rate text is kept for display; the 59.94 branch below overwrites
                    // it.
                    ItemConfigInfo.FrameRateSelected = strRate.Trim();
                    // Rates are stored as the fraction frame_den / frame_num, so "29.97" becomes
                    // 30000/1001, about 29.97 frames per second. The branches are tested in this
                    // order on substrings, and the first match wins.
                    if (strRate.Trim().Contains("29.97"))
                    {
                        convertOption.frame_den = 30000;
                        convertOption.frame_num = 1001;

                    }
                    else if (strRate.Trim().Contains("23.97"))
                    {
                        convertOption.frame_den = 24000;
                        convertOption.frame_num = 1001;
                    }
                    else if (strRate.Trim().Contains("14.98"))
                    {
                        convertOption.frame_den = 15000;
                        convertOption.frame_num = 1001;
                    }
                    else if (strRate.Trim().Contains("0.0"))
                    {
                        convertOption.frame_den = 24000;
                        convertOption.frame_num = 1001;
                    }
                    else if (strRate.Trim().Contains("59.94"))
                    {
                        convertOption.frame_den = 60000;
                        convertOption.frame_num = 1001;
                        ItemConfigInfo.FrameRateSelected = "29.97";
                    }
                    else
                    {
                        // A whole-number rate such as "25" becomes 25/1; text that is not an
                        // integer throws, and the ConverterTypeId setter then restores the old id.
                        convertOption.frame_den = Convert.ToInt32(strRate.Trim());
                        convertOption.frame_num = 1;
                    }
                }
                //vcode

                TagConfigItem vcodeItem = profileIcon.CusConfigList.Find(tci => tci.name == "vcodec");
                if (IsNumber(vcodeItem.defaultValue) == true)
                {
                    // VCode keeps the list index and vcodec the codec name from that entry.
                    ItemConfigInfo.VCode = Convert.ToInt32(vcodeItem.defaultValue);
                    convertOption.vcodec = vcodeItem.ListItems[Convert.ToInt32(vcodeItem.defaultValue)].StrValue;
                }

                TagConfigItem videoBitrateItem = profileIcon.CusConfigList.Find(tci => tci.name == "b");
                if (IsNumber(videoBitrateItem.defaultValue) == true)
                {
                    // defaultValue picks the list entry; the bitrate is copied only when that
                    // entry's text is all digits, so a non-numeric entry keeps the default.
                    int bitrate = Convert.ToInt32(videoBitrateItem.defaultValue);

                    if (IsNumber(videoBitrateItem.ListItems[bitrate].StrValue) == true)
                    {
                        convertOption.video_bitrate = Convert.ToInt32(videoBitrateItem.ListItems[bitrate].StrValue);
                    }
                }
            }

            // Audio settings are read for every profile, including those with video disabled.
            TagConfigItem acodecItem = profileIcon.CusConfigList.Find(tci => tci.name == "acodec");
            if (IsNumber(acodecItem.defaultValue) == true)
            {
                convertOption.acodec = acodecItem.ListItems[Convert.ToInt32(acodecItem.defaultValue)].StrValue;
            }

            TagConfigItem abrateItem = profileIcon.CusConfigList.Find(tci => tci.name == "ab");
            if (IsNumber(abrateItem.defaultValue) == true)
            {
                int abrate = Convert.ToInt32(abrateItem.defaultValue);

                if (IsNumber(abrateItem.ListItems[abrate].StrValue) == true)
                {
                    convertOption.audio_bitrate = Convert.ToInt32(abrateItem.ListItems[abrate].StrValue);
                }
            }
            TagConfigItem achannelItem = profileIcon.CusConfigList.Find(tci => tci.name == "ac");
            if (IsNumber(achannelItem.defaultValue) == true)
            {
                int achannel = Convert.ToInt32(achannelItem.defaultValue);
                if (IsNumber(achannelItem.ListItems[achannel].StrValue) == true)
                {
                    convertOption.audio_channels = Convert.ToInt32(achannelItem.ListItems[achannel].StrValue);
                }
            }

            TagConfigItem sampleRateItem = profileIcon.CusConfigList.Find(tci => tci.name == "ar");
            if (IsNumber(sampleRateItem.defaultValue) == true)
            {
                int sampleRate = Convert.ToInt32(sampleRateItem.defaultValue);

                if (IsNumber(sampleRateItem.ListItems[sampleRate].StrValue) == true)
                {
                    convertOption.audio_sample_rate = Convert.ToInt32(sampleRateItem.ListItems[sampleRate].StrValue);
                }
            }
            // Sample bits are fixed at 16; cbSize is filled last with the marshalled size of the
            // finished struct.
            convertOption.audio_sample_bits = 16;
            convertOption.cbSize = Marshal.SizeOf(convertOption);

            // The options are handed to ItemConfigInfo only after every field is set, so a throw
            // earlier in this method leaves the stored options unchanged.
            _itemConfigInfo.ConvertOptionInfo = convertOption;

            // ProfileIconsList maps the profile's Icon to a source rectangle in the shared sprite
            // image; the cropped icon is then drawn onto the button images and the row is
            // repainted.
            Rectangle imageRect = ConverterManager.ConvertProFile.ProfileIconsList[profileIcon.Icon];//Icon
            _convertTypeImage = Profile.ImageHelper.GetImageFromImageFile(ConverterManager.ConvertProFile.ProfileIconsImage, imageRect.X, imageRect.Y, imageRect.Width, imageRect.Height);
            SetConvertTypeSelectBtnImage();
            Invalidate();
        }
        /// <summary>
        /// True only for a non-empty string made entirely of '0' to '9': "12" passes, while "-1",
        /// "2.5", " 3", empty and null fail; a long digit string still passes and can overflow
        /// Convert.ToInt32.
        /// </summary>
        private Boolean IsNumber(String str)
        {
            bool isNumber = false;
            if (String.IsNullOrEmpty(str) == false)
            {
                isNumber = true;
                foreach (char c in str)
                {
                    if (c < '0' || c > '9')
                    {
                        isNumber = false;
                        break;
                    }
                }
            }
            return isNumber;
        }

        /// <summary>
        /// Hover buttons (Up, Down, Delete) appear only in DEFAULT state and only while the counter
        /// is above zero.
        /// </summary>
        public int IsMouseEntered
        {
            get { return _isMouseEntered; }

            set
            {
                _isMouseEntered = value;
                bool show = _isMouseEntered > 0;
                if (ConvertState == ConvertStates.DEFAULT)
                {
                    DisplayStatusChange(show);
                }
            }
        }

        /// <summary>
        /// Missing files and load errors leave the current thumbnail in place; a null path fails
        /// File.Exists and also changes nothing.
        /// </summary>
        public String ThumbnailImagePath
        {
            get { return _thumbnailImagePath; }
            set
            {
                _thumbnailImagePath = value;
                Bitmap image = null;
                try
                {
                    if (File.Exists(ThumbnailImagePath))
                    {
                        image = new Bitmap(ThumbnailImagePath);
                    }
                }
                catch
                {
                }
                if (image != null)
                {
                    ThumbnailPic.Image = image;
                }
            }
        }

        /// <summary>
        /// Rebuilds options only on a real change, so assigning the current id again (including 0
        /// on a new item) does nothing. If GetOptionsById throws, the id reverts; the stored
        /// convert options are unchanged, since they are assigned only at the end of that method.
        /// </summary>
        public int ConverterTypeId
        {
            get { return _converterTypeId; }
            set
            {
                if (value != _converterTypeId)
                {
                    int oldTypeId = _converterTypeId;
                    _converterTypeId = value;
                    try
                    {
                        GetOptionsById(_converterTypeId);
                    }
                    catch
                    {
                        _converterTypeId = oldTypeId;
                    }
                }
            }
        }

        /// <summary>
        /// The full name stays in _videoName while the AutoSize label is trimmed one character at a
        /// time until its width fits: with OutNameText 100 px wide, the label must be at most 80
        /// px.
        /// </summary>
        public String VideoOutName
        {
            get { return _videoName; }
            set
            {
                _videoName = value;
                OutNameLab.Text = _videoName;

                while (OutNameLab.Width > OutNameText.Width-20)
                {
                    OutNameLab.Text = OutNameLab.Text.Substring(0, OutNameLab.Text.Length - 1);
                }
            }
        }

        /// <summary>
        /// Only a real change acts; selecting forwards a synthetic left click at (0,0) to the
        /// parent list, and the background is redrawn with the selected half of the skin image.
        /// </summary>
        public Boolean Selected
        {
            get { return _selected; }
            set
            {
                if (value != _selected)
                {
                    _selected = value;
                    PlayListView playListView = Parent as PlayListView;
                    if (playListView != null)
                    {

                        if (value)
                        {
                            playListView.listItem_Click(this, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                        }
                        MainImage.Image = GetBackImage();
                    }
                }
            }
        }

        public ConvertStates ConvertState
        {
            get { return _convertState; }
            set
            {
                if (value != _convertState)
                {
                    ConvertStates oldState = _convertState;
                    _convertState = value;
                    if (ConvertStateChanged != null)
                    {
                        ConvertStateChanged(this, oldState);
                    }
                }
            }
        }

        public ItemConfigInfo ItemConfigInfo
        {
            get { return _itemConfigInfo; }
            set { _itemConfigInfo = value; }
        }

        /// <summary>
        /// Replacing the list raises no ItemConfigInfo event, so the setter calls the refresh
        /// itself to update the duration label.
        /// </summary>
        internal List<VideoTimespan> MediaTimespans
        {
            get { return _mediaTimespans; }
            set
            {
                _mediaTimespans = value;
                _itemConfigInfo_Changed(this, new EventArgs());
            }
        }

        public PlayListItem GroupParentItem
        {
            get { return _groupParentItem; }
            set { _groupParentItem = value; }
        }

        public List<PlayListItem> GroupSubItems
        {
            get { return _groupSubItems; }
            set { _groupSubItems = value; }
        }

        /// <summary>
        /// An item with IsMerge false is hidden, and GetTotalTime then uses the media start and end
        /// positions instead of the summed spans.
        /// </summary>
        public Boolean IsMerge
        {
            get { return _isMerge; }
            set
            {
                _isMerge = value;
                Visible = value;
            }
        }

        public int SplitByTime { get; set; }
        public int SplitByNumber { get; set; }

        /// <summary>
        /// Scans for the nine characters Windows forbids in file names; after each removal i steps
        /// back so the character that shifted into slot i is checked too: "a:b" removes ':' at 1, i
        /// returns to 0, then 'b' at 1 is checked.
        /// </summary>
        private void NameText_TextChanged(object sender, EventArgs e)
        {
            char[] filterChars = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
            string currentString = OutNameText.Text;
            bool isLegal = true;

            for (int i = 0; i < currentString.Length; i++)
            {
                foreach (char chr in filterChars)
                {
                    if (currentString[i] == chr)
                    {
                        string tn = currentString.Substring(i + 1);
                        currentString = currentString.Remove(i) + tn;
                        i--;
                        isLegal = false;
                        break;
                    }
                }
            }

            // On any illegal character the box is reset to the current VideoOutName rather than
            // the stripped text, then an error is shown.
            if (!isLegal)
            {
                OutNameText.Text = VideoOutName;
                ShowMessage.MsgBox.Show("Information", "Illegal filename.", ShowMessage.PicType.error, MessageBoxButtons.OK);

                // The message box closed outside the edit box, so the hook may already have hidden
                // it and unhooked; the box is shown, focused and hooked again.
                OutNameText.Visible = true;
                OutNameText.Focus();
                OutNameText.SelectAll();
                SetHook();
            }
        }

        /// <summary>
        /// Hiding the edit box commits the rename: non-blank text becomes VideoOutName, and a
        /// grouped sub-item also writes the name into its parent's span at its own index. Blank
        /// text keeps the old name, and the hook is removed whether or not the commit succeeds.
        /// </summary>
        private void NameText_VisibleChanged(object sender, EventArgs e)
        {
            if (!OutNameText.Visible)
            {
                try
                {
                    PlayListView playListView = Parent as PlayListView;
                    if (playListView != null)
                    {
                        bool isExist = true;

                        if (isExist && !String.IsNullOrEmpty(OutNameText.Text.Trim()))
                        {
                            VideoOutName = OutNameText.Text;
                            if (GroupParentItem != null)
                            {
                                int index = GroupParentItem.GroupSubItems.IndexOf(this);
                                // The span is read, changed and stored back into the same list
                                // slot, so the parent's list receives the new OutName.
                                VideoTimespan vt = GroupParentItem._mediaTimespans[index];
                                vt.OutName = _videoName;
                                GroupParentItem._mediaTimespans[index] = vt;
                            }
                        }
                    }
                    // Moves focus back to the row now that the edit box is hidden.
                    Focus();
                }
                finally
                {
                    if (_hMouseHook != 0)
                    {
                        FuncDLL.UnhookWindowsHookEx(_hMouseHook);
                    }
                }
            }
        }

        /// <summary>
        /// Starts renaming only while the item is idle (DEFAULT); the row is selected first, then
        /// the box is filled, shown and focused, and the hook watches for a click outside it.
        /// </summary>
        private void OutNameLab_MouseDown(object sender, MouseEventArgs e)
        {
            if (ConvertState == ConvertStates.DEFAULT)
            {
                ((PlayListView)Parent).listItem_Click(this, e); // a posted WM_LBUTTONDOWN would come after Focus() below and take the focus
                OutNameText.Text = VideoOutName;
                OutNameText.Visible = true;
                OutNameText.Focus();
                OutNameText.SelectAll();
                SetHook();
            }
        }

        /// <summary>
        /// Handle returned by SetWindowsHookEx; 0 or less means no hook is installed.
        /// </summary>
        private int _hMouseHook = 0;//鼠标句柄
        /// <summary>
        /// The delegate is kept in a field so the garbage collector does not free it while the
        /// native hook still points to it; being static, it holds the one created by the most
        /// recent SetHook.
        /// </summary>
        private static FuncDLL.HookProc _mouseHookProcedure;

        /// <summary>
        /// Removes any earlier hook so each item holds at most one, then installs a low-level mouse
        /// hook for the whole desktop; if that fails, Enter and losing focus become the ways to
        /// close the edit box.
        /// </summary>
        private void SetHook()
        {
            if (_hMouseHook > 0)
            {
                FuncDLL.UnhookWindowsHookEx(_hMouseHook);
            }
            _mouseHookProcedure = new FuncDLL.HookProc(MouseHookProc);
            _hMouseHook = FuncDLL.SetWindowsHookEx(WH_MOUSE_LL, _mouseHookProcedure, IntPtr.Zero, 0);
            if (_hMouseHook <= 0)//检测是否成功
            {
                OutNameText.KeyDown += OutNameText_KeyDown;
                OutNameText.Leave += OutNameText_Leave;
            }
        }

        /// <summary>
        /// Runs for every mouse event while the hook is installed; on a left or right press it
        /// reads the screen point from lParam and hides the edit box when the point is outside the
        /// box's rectangle, which commits the name through NameText_VisibleChanged.
        /// </summary>
        public int MouseHookProc(int nCode, int wParam, IntPtr lParam)
        {
            try
            {
                if (nCode >= 0)
                {
                    if (wParam == WM_LBUTTONDOWN || wParam == WM_RBUTTONDOWN)
                    {
                        //获取鼠标
                        FuncDLL.MouseLLHookStruct mouseHookStruct = (FuncDLL.MouseLLHookStruct)Marshal.PtrToStructure(lParam, typeof(FuncDLL.MouseLLHookStruct));
                        Point ptCursor = new Point(mouseHookStruct.pt.x, mouseHookStruct.pt.y);
                        Rectangle rect = new Rectangle(PointToScreen(OutNameText.Location), OutNameText.Size);

                        if (!rect.Contains(ptCursor) && OutNameText.Visible)
                        {
                            OutNameText.Visible = false;
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                }
                if (_hMouseHook <= 0 || nCode < 0)
                {
                    return 0;
                }
                // Passes the event on so other hooks and the clicked window still get it; the
                // catch keeps any exception from escaping into the native hook chain.
                return FuncDLL.CallNextHookEx(_hMouseHook, nCode, wParam, lParam);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Fallback without a hook: Enter moves focus to MainImage, the box raises Leave, and
        /// OutNameText_Leave hides it to commit the name.
        /// </summary>
        private void OutNameText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                MainImage.Focus();
            }
        }

        /// <summary>
        /// Acts only when no hook is installed, since with a hook the outside click already hides
        /// the box.
        /// </summary>
        private void OutNameText_Leave(object sender, EventArgs e)
        {
            if (OutNameText.Visible && _hMouseHook <= 0)
            {
                OutNameText.Visible = false;
            }
        }

        private void MoveUpBtn_Click(object sender, EventArgs e)
        {
            if (MoveUpItem != null)
            {
                MoveUpItem(this, new EventArgs());
            }
        }

        private void MoveDownBtn_Click(object sender, EventArgs e)
        {
            if (MoveDownItem != null)
            {
                MoveDownItem(this, new EventArgs());
            }
        }

        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            if (DeleteItem != null)
            {
                DeleteItem(this, new EventArgs());
            }
        }

        /// <summary>
        /// Pressing the profile button selects this row in the parent list before the click opens
        /// the chooser.
        /// </summary>
        private void ConvertTypeBtn_MouseDown(object sender, MouseEventArgs e)
        {
            PlayListView playListView = Parent as PlayListView;
            playListView.listItem_Click(this, e);
        }

        /// <summary>
        /// The chooser opens beside the button: to its right when the button's screen X is in the
        /// left half of the primary working area, else 430 px to its left; with a 1920 px area and
        /// the button at X 500, it opens at 500 plus the button's width.
        /// </summary>
        private void ConvertTypeBtn_MouseClick(object sender, MouseEventArgs e)
        {
            Point p = PointToScreen(ConvertTypeBtn.Location);
            int x = p.X < Screen.PrimaryScreen.WorkingArea.Width / 2 ? ConvertTypeBtn.Width : -430;
            ConverterManager.ConvertProFile.ShowE(this, new Point(p.X + x, p.Y), ConverterTypeId);
        }

        /// <summary>
        /// The Stop button toggles: when pressed (BtnState true) the item becomes FORBIDDEN, and
        /// when released it goes back to ALLOWCONVERT, which keeps the progress layout.
        /// </summary>
        private void StopBtn_Click(object sender, EventArgs e)
        {
            if (StopBtn.BtnState)
            {
                ConvertState = ConvertStates.FORBIDDEN;
            }
            else
            {
                ConvertState = ConvertStates.ALLOWCONVERT;
            }
        }

        /// <summary>
        /// As with the profile button, pressing the audio-stream button selects the row first.
        /// </summary>
        private void AudioStreamBtn_MouseDown(object sender, MouseEventArgs e)
        {
            PlayListView playListView = Parent as PlayListView;
            playListView.listItem_Click(this, e);
        }

        /// <summary>
        /// Opens the stream menu just below the button; a click while it is already open is
        /// ignored.
        /// </summary>
        private void AudioStreamBtn_Click(object sender, EventArgs e)
        {
            Control ctr = sender as Control;

            if (ctr != null && !cmsAudioStreamSelect.Visible)
            {
                cmsAudioStreamSelect.Show(ctr, new Point(0, ctr.Height));
            }
        }

        /// <summary>
        /// Click only checks an entry, never unchecks it, so clicking the current choice keeps it;
        /// CheckedChanged then unchecks the others, making the menu behave like radio buttons.
        /// </summary>
        private void tsmiTemp_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;

            if (tsmi != null && !tsmi.Checked)
            {
                tsmi.Checked = true;
            }
        }

        /// <summary>
        /// Tag holds the stream index, or -1 for the "mute" entry. A real stream enables audio with
        /// that index; mute disables audio on video files, while on other files the check is undone
        /// and nothing changes, so audio-only files cannot be muted.
        /// </summary>
        private void tsmiTemp_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;

            if (tsmi != null)
            {
                if (tsmi.Checked)
                {
                    int audioStreamIndex = (int)tsmi.Tag;

                    // The media item is read, changed and assigned back as a whole at the end, so
                    // ItemConfigInfo receives the new audio settings.
                    StructDLL.MediaItem mediaItem = ItemConfigInfo.MediaItemInfo;
                    if (audioStreamIndex != -1)
                    {
                        mediaItem.AudioDisable = 0;
                        mediaItem.AudioStreamIndex = audioStreamIndex;
                    }
                    else
                    {
                        if (VideoPlay.IsVideo(ItemConfigInfo.MediaItemInfo.FileName))
                        {
                            mediaItem.AudioDisable = 1;
                        }
                        else
                        {
                            tsmi.Checked = false;
                            return;
                        }
                    }
                    ItemConfigInfo.MediaItemInfo = mediaItem;

                    // Unchecking the other entries fires their CheckedChanged too, but those calls
                    // do nothing because the entries are unchecked.
                    foreach (ToolStripMenuItem item in cmsAudioStreamSelect.Items)
                    {
                        if (item != sender)
                        {
                            item.Checked = false;
                        }
                    }
                    AudioStreamBtn.Caption = tsmi.Text;
                }
            }
        }

        /// <summary>
        /// Null or empty input does nothing. When audio is already disabled the selection is forced
        /// to -1 so "mute" starts checked; the mute entry is added only for video files and comes
        /// first, and entries are appended to the menu's current items.
        /// </summary>
        public void SetAudioStreamArr(Dictionary<int, String> streams, int selectedIndex)
        {
            if (streams == null || streams.Count <= 0)
            {
                return;
            }

            StructDLL.MediaItem mediaItem = ItemConfigInfo.MediaItemInfo;
            if (mediaItem.AudioDisable == 1)
            {
                selectedIndex = -1;
            }

            if (VideoPlay.IsVideo(ItemConfigInfo.MediaItemInfo.FileName))
            {
                AddToolStripMenuItem("mute", selectedIndex, -1);
            }

            foreach (int item in streams.Keys)
            {
                AddToolStripMenuItem(streams[item], selectedIndex, item);
            }
        }

        /// <summary>
        /// Checked is set before the entry is added, so CheckedChanged runs at once, applying the
        /// stream to MediaItemInfo and the button caption, and clears only the entries already in
        /// the menu.
        /// </summary>
        private void AddToolStripMenuItem(string text, int selectedIndex, int item)
        {
            var tsmiTemp = new ToolStripMenuItem(text);
            tsmiTemp.Tag = item;
            tsmiTemp.Click += tsmiTemp_Click;
            tsmiTemp.CheckedChanged += tsmiTemp_CheckedChanged;
            if (item == selectedIndex)
            {
                tsmiTemp.Checked = true;
            }
            cmsAudioStreamSelect.Items.Add(tsmiTemp);
        }

        /// <summary>
        /// Guards against re-entry: writing a corrected size back to ConvertOptionInfo raises the
        /// change event again, and the flag makes that nested call return at once.
        /// </summary>
        private Boolean isCheckingWH;
        /// <summary>
        /// A System.Timers.Timer fires on a thread-pool thread, so its progress updates are
        /// marshalled back through setProgress.
        /// </summary>
        private System.Timers.Timer timerConverter;

        /// <summary>
        /// Refreshes the duration label and, unless video is disabled, the output-size label. A
        /// zero width or height lets CheckResolution supply both values; otherwise the configured
        /// size is passed in, and any change it makes is stored back under the re-entry guard.
        /// </summary>
        private void _itemConfigInfo_Changed(object sender, EventArgs e)
        {
            if (isCheckingWH)
            {
                return;
            }

            int totalTime = GetTotalTime();
            FileTimeLab.Text = VideoPlay.FormatTime(totalTime);
            if (ItemConfigInfo.ConvertOptionInfo.video_disable != 1)
            {
                int w = 0, h = 0;
                if (_itemConfigInfo.ConvertOptionInfo.Width == 0 || _itemConfigInfo.ConvertOptionInfo.Height == 0)
                {
                    ConverterManager.CheckResolution(ref w, ref h, this);
                }
                else
                {
                    w = _itemConfigInfo.ConvertOptionInfo.Width;
                    h = _itemConfigInfo.ConvertOptionInfo.Height;
                    ConverterManager.CheckResolution(ref w, ref h, this);

                    if (w != _itemConfigInfo.ConvertOptionInfo.Width || h != _itemConfigInfo.ConvertOptionInfo.Height)
                    {
                        isCheckingWH = true;
                        StructDLL.ConvertOption convertInfo = _itemConfigInfo.ConvertOptionInfo;
                        convertInfo.Width = w;
                        convertInfo.Height = h;
                        _itemConfigInfo.ConvertOptionInfo = convertInfo;
                        isCheckingWH = false;
                    }
                }
                // Shown as width*height, for example "640*480".
                ViewSizeLab.Text = w + "*" + h;
                ViewSizeLab.Visible = ViewSizePic.Visible = true;
            }
            else
            {
                ViewSizeLab.Visible = ViewSizePic.Visible = false;
            }
        }


        /// <summary>
        /// With merge on and spans present, the duration is the sum of span lengths: spans (0,30)
        /// and (60,90) give 60. Otherwise it is (MediaEndPos - MediaStartPos) / 1,000,000,
        /// truncated to an int, so a difference of 90,500,000 gives 90.
        /// </summary>
        public int GetTotalTime()
        {
            int totalTime;
            if ((MediaTimespans != null) && (MediaTimespans.Count > 0) && (IsMerge == true))
            {
                totalTime = 0;
                for (int i = 0; i < MediaTimespans.Count; i++)
                {
                    totalTime += MediaTimespans[i].EndTime - MediaTimespans[i].StartTime;
                }
            }
            else
            {
                StructDLL.MediaItem mediaItem = _itemConfigInfo.MediaItemInfo;
                totalTime = (int)((mediaItem.MediaEndPos - _itemConfigInfo.MediaItemInfo.MediaStartPos) / 1000000);
            }
            return totalTime;
        }

        #region ColorSet

        /// <summary>
        /// Runs on each reparenting but acts only under a PlayListView: it takes the row
        /// background, text colour, icons, progress-bar images and the normal and B image sets of
        /// the buttons from the list's skin.
        /// </summary>
        private void PlayListItem_ParentChanged(object sender, EventArgs e)
        {
            PlayListView playListView = Parent as PlayListView;
            if (playListView != null)
            {
                toolTip.SetToolTip(ThumbnailPic, VideoOutName);

                BackgroundImage = playListView.BackgroundImage;
                MainImage.BackColor = Color.Transparent;

                labProgress.ForeColor =
                OutNameLab.ForeColor =
                FileTimeLab.ForeColor =
                ViewSizeLab.ForeColor =
                playListView.ForeColor;

                AudioStreamPic.Image = playListView.ListItemsAudioStreamImage;

                OutNamePic.Image = playListView.ListItemsOutNameImage;
                FileTimePic.Image = playListView.ListItemsFileTimeImage;
                ViewSizePic.Image = playListView.ListItemsViewSizeImage;
                AudioInfoPic.Image = playListView.ListItemsAudioInfoImage;
                SubTitlePic.Image = playListView.ListItemsSubTitleImage;

                ConvertProgressBar.ProgressBackImage = playListView.ListItemsProgressBackImage;
                ConvertProgressBar.ForeImage = playListView.ListItemsProgressForeImage;

                AudioStreamBtn.MouNormal = playListView.ListItemsAudioStreamBtnImage.Normal;
                AudioStreamBtn.MouMouseOn = playListView.ListItemsAudioStreamBtnImage.MouseOn;
                AudioStreamBtn.MouMouseDown = playListView.ListItemsAudioStreamBtnImage.MouseDown;
                AudioStreamBtn.MouDisabled = playListView.ListItemsAudioStreamBtnImage.Disabled;
                AudioStreamBtn.ShowCaption = true;

                MoveDownBtn.MouNormal = playListView.ListItemsMoveDownBtnImage.Normal;
                MoveDownBtn.MouMouseOn = playListView.ListItemsMoveDownBtnImage.MouseOn;
                MoveDownBtn.MouMouseDown = playListView.ListItemsMoveDownBtnImage.MouseDown;
                MoveDownBtn.MouDisabled = playListView.ListItemsMoveDownBtnImage.Disabled;
                MoveDownBtn.ShowCaption = false;

                MoveUpBtn.MouNormal = playListView.ListItemsMoveUpBtnImage.Normal;
                MoveUpBtn.MouMouseOn = playListView.ListItemsMoveUpBtnImage.MouseOn;
                MoveUpBtn.MouMouseDown = playListView.ListItemsMoveUpBtnImage.MouseDown;
                MoveUpBtn.MouDisabled = playListView.ListItemsMoveUpBtnImage.Disabled;
                MoveUpBtn.ShowCaption = false;

                DeleteBtn.MouNormal = playListView.ListItemsDeleteBtnImage.Normal;
                DeleteBtn.MouMouseOn = playListView.ListItemsDeleteBtnImage.MouseOn;
                DeleteBtn.MouMouseDown = playListView.ListItemsDeleteBtnImage.MouseDown;
                DeleteBtn.MouDisabled = playListView.ListItemsDeleteBtnImage.Disabled;
                DeleteBtn.ShowCaption = false;

                StopBtn.MouNormal = playListView.ListItemsStopBtnImage.Normal;
                StopBtn.MouMouseOn = playListView.ListItemsStopBtnImage.MouseOn;
                StopBtn.MouMouseDown = playListView.ListItemsStopBtnImage.MouseDown;
                StopBtn.MouDisabled = playListView.ListItemsStopBtnImage.Disabled;

                StopBtn.MouNormalB = playListView.ListItemsStopBtnImageB.Normal;
                StopBtn.MouMouseOnB = playListView.ListItemsStopBtnImageB.MouseOn;
                StopBtn.MouMouseDownB = playListView.ListItemsStopBtnImageB.MouseDown;
                StopBtn.MouDisabledB = playListView.ListItemsStopBtnImageB.Disabled;
                StopBtn.ShowCaption = false;

                // A thumbnail already loaded from ThumbnailImagePath is kept; otherwise the list's
                // generic video or audio picture is used.
                if (ThumbnailPic.Image == null)
                {
                    ThumbnailPic.Image = VideoPlay.IsVideo(ItemConfigInfo.MediaItemInfo.FileName)
                                                  ? playListView.ListItemsThumbnailVideo
                                                  : playListView.ListItemsThumbnailAudio;
                }

                // The convert-type images are rebuilt now that the parent's hover and press
                // backgrounds are reachable; any built earlier, without a parent, had only the
                // icon.
                SetConvertTypeSelectBtnImage();
                // Keeps ConvertTypeBtn at a fixed distance to the left of DeleteBtn: with Delete
                // at 181 and ConvertType at 22 the offset is 159, so moving Delete to 200 moves
                // ConvertType to 41.
                int tempOffset = DeleteBtn.Left - ConvertTypeBtn.Left;
                DeleteBtn.LocationChanged += delegate(object sender1, EventArgs e1)
                                                 {
                                                     ConvertTypeBtn.Left = DeleteBtn.Left - tempOffset;
                                                 };
            }
        }

        /// <summary>
        /// Builds the normal, hover and pressed bitmaps at the button's size with the icon centred;
        /// hover and pressed get the skin background under the icon when the parent provides both
        /// images, and the pressed icon shifts 1 px right and down. A 79x52 button with a 48x48
        /// icon draws it at (15,2), or (16,3) when pressed.
        /// </summary>
        private void SetConvertTypeSelectBtnImage()
        {
            if (_convertTypeImage == null)
            {
                return;
            }

            var normalImage = new Bitmap(ConvertTypeBtn.Width, ConvertTypeBtn.Height);
            var mouseOnImage = new Bitmap(ConvertTypeBtn.Width, ConvertTypeBtn.Height);
            var mouseDownImage = new Bitmap(ConvertTypeBtn.Width, ConvertTypeBtn.Height);

            Graphics normalGraphics = Graphics.FromImage(normalImage);
            normalGraphics.DrawImage(_convertTypeImage, (normalImage.Width - _convertTypeImage.Width) / 2, (normalImage.Height - _convertTypeImage.Height) / 2);
            ConvertTypeBtn.MouNormal = normalImage;

            Graphics mouseOnGraphics = Graphics.FromImage(mouseOnImage);
            Graphics mouseDownGraphics = Graphics.FromImage(mouseDownImage);

            PlayListView playListView = Parent as PlayListView;

            if (playListView != null && playListView.ListItemsConvertTypeMouseDownImage != null && playListView.ListItemsConvertTypeMouseOnImage != null)
            {
                mouseOnGraphics.DrawImage(playListView.ListItemsConvertTypeMouseOnImage, 0, 0);
                mouseDownGraphics.DrawImage(playListView.ListItemsConvertTypeMouseDownImage, 0, 0);
            }
            mouseOnGraphics.DrawImage(_convertTypeImage, (mouseOnImage.Width - _convertTypeImage.Width) / 2, (mouseOnImage.Height - _convertTypeImage.Height) / 2);
            mouseDownGraphics.DrawImage(_convertTypeImage, (mouseDownImage.Width - _convertTypeImage.Width) / 2 + 1, (mouseDownImage.Height - _convertTypeImage.Height) / 2 + 1);

            ConvertTypeBtn.MouMouseOn = mouseOnImage;
            ConvertTypeBtn.MouMouseDown = mouseDownImage;
            normalGraphics.Dispose();
            mouseOnGraphics.Dispose();
            mouseDownGraphics.Dispose();
        }

        /// <summary>
        /// Reads the skin layout from the skins folder under the startup path, using the current
        /// skin name; XmlResolver is null so external entities are not fetched. Each Item element
        /// under the root Rect sets the row height and cap width, and its children give Id, Left,
        /// Top, Width and Height for a control; unknown Ids are skipped and a missing attribute
        /// throws.
        /// </summary>
        public void LoadControlRectangle()
        {
            string ruleFile = Application.StartupPath + "\\skins\\" + ProjectInfoManger.SysSetInfo.SysUserSetInfo.Options.SkinStr + "\\" + "PlayListItemLayout.xml";
            var xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.Load(ruleFile);
            XmlNode xn = xd.SelectSingleNode("Rect");
            XmlNodeList xnl = xn.ChildNodes;
            for (int i = 0; i < xnl.Count; i++)
            {
                var xe = (XmlElement)xnl.Item(i);
                String elementType = xe.LocalName;

                if (elementType == "Item")
                {
                    // Chained assignment sets MainImage.Height first and then Height, so the
                    // SizeChanged handler, which copies MainImage.Height back to Height, sees the
                    // new value.
                    Height = MainImage.Height = Convert.ToInt32(xe.GetAttribute("Height").ToString());

                    _backSideWidth = Convert.ToInt32(xe.GetAttribute("_backSideWidth").ToString());

                    XmlNodeList xnl0 = xnl.Item(i).ChildNodes;

                    for (int j = 0; j < xnl0.Count; j++)
                    {
                        elementType = xnl0[j].Attributes["Id"].Value;
                        Rectangle rect = new Rectangle(
                                        Convert.ToInt32(xnl0[j].Attributes["Left"].Value),
                                        Convert.ToInt32(xnl0[j].Attributes["Top"].Value),
                                        Convert.ToInt32(xnl0[j].Attributes["Width"].Value),
                                        Convert.ToInt32(xnl0[j].Attributes["Height"].Value));

                        Control ctr = null;

                        switch (elementType)
                        {
                            case "ThumbnailPic":
                                ctr = ThumbnailPic;
                                break;
                            case "OutNamePic":
                                ctr = OutNamePic;
                                break;
                            case "OutNameLab":
                                ctr = OutNameLab;
                                break;
                            case "FileTimePic":
                                ctr = FileTimePic;
                                break;
                            case "FileTimeLab":
                                ctr = FileTimeLab;
                                break;
                            case "ViewSizePic":
                                ctr = ViewSizePic;
                                break;
                            case "ViewSizeLab":
                                ctr = ViewSizeLab;
                                break;
                            case "ConvertTypeBtn":
                                ctr = ConvertTypeBtn;
                                break;
                            case "StopBtn":
                                ctr = StopBtn;
                                break;
                            case "MoveUpBtn":
                                ctr = MoveUpBtn;
                                break;
                            case "MoveDownBtn":
                                ctr = MoveDownBtn;
                                break;
                            case "DeleteBtn":
                                ctr = DeleteBtn;
                                break;
                            case "ConvertProgressBar":
                                ctr = ConvertProgressBar;
                                break;
                            case "MainImage":
                                ctr = MainImage;
                                break;
                            case "SubTitleLab":
                                ctr = SubTitleLab;
                                break;
                            case "SubTitlePic":
                                ctr = SubTitlePic;
                                break;
                            case "AudioInfoLab":
                                ctr = AudioInfoLab;
                                break;
                            case "AudioInfoPic":
                                ctr = AudioInfoPic;
                                break;
                            case "OutNameText":
                                ctr = OutNameText;
                                break;
                            case "ConvertStatePic":
                                ctr = ConvertStatePic;
                                break;
                            case "AudioStreamBtn":
                                ctr = AudioStreamBtn;
                                break;
                            case "AudioStreamPic":
                                ctr = AudioStreamPic;
                                break;
                            case "pan_operation":
                                ctr = pan_operation;
                                break;
                            case "labProgress":
                                ctr = labProgress;
                                break;
                        }

                        if (ctr != null)
                        {
                            ctr.Location = new Point(rect.X, rect.Y);
                            ctr.Size = new Size(rect.Width, rect.Height);
                            if (ctr == pan_operation)
                            {
                                // The operation panel is right-aligned whatever its Left in the
                                // XML: a 707 px row and a 230 px panel give Left 477.
                                pan_operation.Left = Width - pan_operation.Width;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Composes the row background; each skin image holds two states stacked vertically, the
        /// top half normal and the bottom half selected. The left and right caps are copied as they
        /// are and the middle is tiled from the 1 px column at x = _backSideWidth + 1; with caps of
        /// 10 and a 707 px row, the middle is 687 px wide from x 10. Returns null when the parent
        /// lacks either image.
        /// </summary>
        private Image GetBackImage()
        {
            PlayListView playListView = Parent as PlayListView;

            if (playListView == null || playListView.ListItemsBackImage == null
                || playListView.ListItemsOperationPanelBackImage == null)
            {
                return null;
            }

            var retBitmap = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(retBitmap);

            Rectangle leftRect = new Rectangle(0, 0, _backSideWidth, Height);
            Rectangle rightRect = new Rectangle(Width - _backSideWidth, 0, _backSideWidth, Height);
            Rectangle centerRect = new Rectangle(leftRect.Width, 0, Width - leftRect.Width - rightRect.Width, Height);

            // Holds just the half of the skin image that matches the selection state, so the code
            // below always reads from y 0.
            var back = new Bitmap(playListView.ListItemsBackImage.Width, playListView.ListItemsBackImage.Height / 2);
            Graphics backGraphics = Graphics.FromImage(back);

            var operationBack = new Bitmap(playListView.ListItemsOperationPanelBackImage.Width, playListView.ListItemsOperationPanelBackImage.Height / 2);
            Graphics operationBackGraphics = Graphics.FromImage(operationBack);

            if (Selected == false)
            {
                backGraphics.DrawImage(playListView.ListItemsBackImage, new Rectangle(0, 0, back.Width, back.Height), 0, 0,
                                       playListView.ListItemsBackImage.Width, playListView.ListItemsBackImage.Height / 2,
                                       GraphicsUnit.Pixel);
                operationBackGraphics.DrawImage(playListView.ListItemsOperationPanelBackImage, new Rectangle(0, 0, operationBack.Width, operationBack.Height), 0, 0,
                       playListView.ListItemsOperationPanelBackImage.Width, playListView.ListItemsOperationPanelBackImage.Height / 2,
                       GraphicsUnit.Pixel);
            }
            else
            {
                backGraphics.DrawImage(playListView.ListItemsBackImage, new Rectangle(0, 0, back.Width, back.Height), 0, playListView.ListItemsBackImage.Height / 2,
                                       playListView.ListItemsBackImage.Width, playListView.ListItemsBackImage.Height / 2,
                                       GraphicsUnit.Pixel);
                operationBackGraphics.DrawImage(playListView.ListItemsOperationPanelBackImage, new Rectangle(0, 0, operationBack.Width, operationBack.Height), 0, playListView.ListItemsOperationPanelBackImage.Height / 2,
                       playListView.ListItemsOperationPanelBackImage.Width, playListView.ListItemsOperationPanelBackImage.Height / 2,
                       GraphicsUnit.Pixel);
            }

            g.DrawImage(back, leftRect, 0, 0, _backSideWidth, Height, GraphicsUnit.Pixel);

            var centerImage = new Bitmap(1, Height);
            Graphics centerGraphics = Graphics.FromImage(centerImage);
            centerGraphics.DrawImage(back, new Rectangle(0, 0, centerImage.Width, centerImage.Height), _backSideWidth + 1, 0, 1, Height, GraphicsUnit.Pixel);

            var bitBrush = new TextureBrush(centerImage);
            g.FillRectangle(bitBrush, centerRect);

            g.DrawImage(back, rightRect, back.Width - _backSideWidth, 0, _backSideWidth, Height, GraphicsUnit.Pixel);

            // The operation panel background is drawn at the right edge only while
            // ConverterManager reports no conversion running.
            if (!ConverterManager.IsConverting)
            {
                g.DrawImage(operationBack, new Rectangle(Width - operationBack.Width, 0, operationBack.Width, Height), 0, 0,
                        operationBack.Width, Height,
                        GraphicsUnit.Pixel);
            }

            backGraphics.Dispose();
            back.Dispose();

            centerGraphics.Dispose();
            centerImage.Dispose();
            bitBrush.Dispose();

            operationBackGraphics.Dispose();
            operationBack.Dispose();

            g.Dispose();
            return retBitmap;
        }

        /// <summary>
        /// Forces the height back to MainImage's, so only the width can change, then rebuilds the
        /// background for the new width and right-aligns the operation panel again.
        /// </summary>
        private void PlayListItem_SizeChanged(object sender, EventArgs e)
        {
            Height = MainImage.Height;
            MainImage.Image = GetBackImage();
            pan_operation.Left = Width - pan_operation.Width;
        }

        #endregion

        #region Convert
        /// <summary>
        /// Switches the row layout for the new state; the information labels show only in DEFAULT,
        /// and the progress bar and Stop button take their place once the item is queued.
        /// </summary>
        void PlayListItem_ConvertStateChanged(object sender, ConvertStates oldState)
        {
            switch (ConvertState)
            {
                // Back to idle: information labels return (the size label only when video is
                // enabled), Stop is reset to released, progress items hide and polling stops.
                case ConvertStates.DEFAULT:
                    FileTimePic.Visible = true;
                    ViewSizeLab.Visible = ViewSizePic.Visible = !(_itemConfigInfo.ConvertOptionInfo.video_disable == 1);
                    FileTimeLab.Visible = true;
                    ConvertTypeBtn.Visible = true;
                    AudioStreamPic.Visible = AudioStreamBtn.Visible = true;
                    StopBtn.Visible = false;
                    StopBtn.BtnState = false;
                    ConvertProgressBar.Visible = false;
                    labProgress.Visible = false;
                    ConvertStatePic.Visible = false;
                    if (timerConverter != null)
                    {
                        timerConverter.Stop();
                    }
                    MainImage.Image = GetBackImage();
                    break;
                case ConvertStates.ALLOWCONVERT:
                    // The information view is swapped for the progress layout only when coming
                    // from DEFAULT; returning from FORBIDDEN through the Stop toggle keeps the
                    // layout and only resets the progress.
                    if (oldState == ConvertStates.DEFAULT)
                    {
                        AudioStreamPic.Visible = AudioStreamBtn.Visible = FileTimePic.Visible = ViewSizePic.Visible = SubTitlePic.Visible = FileTimeLab.Visible =
                            ViewSizeLab.Visible = SubTitleLab.Visible = ConvertTypeBtn.Visible = false;
                        StopBtn.Visible = true;
                        ConvertProgressBar.Visible = true;
                        DisplayStatusChange(false);
                        MainImage.Image = GetBackImage();
                    }
                    ConvertProgressBar.Value = 0;
                    labProgress.Visible = false;
                    break;
                case ConvertStates.FORBIDDEN:
                    // Stopping a running conversion sets FunctionIdens to 0 and stops polling;
                    // from other states only the percentage is hidden.
                    if (oldState == ConvertStates.CONVERTING)
                    {
                        ConverterManager.FunctionIdens = 0;
                        if (timerConverter != null)
                        {
                            timerConverter.Stop();
                        }
                    }
                    labProgress.Visible = false;
                    break;
                case ConvertStates.CONVERTING:
                    // A new timer polls every 1200 ms; the bar's maximum is read once, when
                    // conversion starts.
                    labProgress.Text = "0%";
                    labProgress.Visible = true;
                    ConvertProgressBar.MaxValue = ConverterManager.GetConvertProgressMax();
                    timerConverter = new System.Timers.Timer();
                    timerConverter.Elapsed += timerConverter_Elapsed;
                    timerConverter.Interval = 1200;
                    timerConverter.Start();
                    break;
                case ConvertStates.SUCCESS:
                    // Fills the bar, hides Stop and shows the success icon when the skin supplies
                    // one.
                    ConvertProgressBar.Value = ConvertProgressBar.MaxValue;
                    StopBtn.Visible = false;
                    if (timerConverter != null)
                    {
                        timerConverter.Stop();
                    }
                    {
                        PlayListView playListView = Parent as PlayListView;
                        if (playListView != null && playListView.ListItemsConvertStateSuccessImage != null)
                        {
                            ConvertStatePic.Image = playListView.ListItemsConvertStateSuccessImage;
                            ConvertStatePic.Visible = true;
                        }
                    }
                    labProgress.Visible = false;
                    break;
                case ConvertStates.FAILED:
                    // Like SUCCESS, but the bar keeps its last value and the failed icon is shown.
                    StopBtn.Visible = false;
                    if (timerConverter != null)
                    {
                        timerConverter.Stop();
                    }
                    {
                        PlayListView playListView = Parent as PlayListView;
                        if (playListView != null && playListView.ListItemsConvertStateFailedImage != null)
                        {
                            ConvertStatePic.Image = playListView.ListItemsConvertStateFailedImage;
                            ConvertStatePic.Visible = true;
                        }
                    }
                    labProgress.Visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and reads the current progress and maximum from
        /// ConverterManager.
        /// </summary>
        private void timerConverter_Elapsed(object sender, ElapsedEventArgs e)
        {
            setProgress(ConverterManager.GetConvertProgress(), ConverterManager.GetConvertProgressMax());
        }

        /// <summary>
        /// Called off the UI thread, it queues itself through BeginInvoke and returns; on the UI
        /// thread it shows the integer percentage, so now 450 and sum 1000 give "45%".
        /// </summary>
        private void setProgress(int now, int sum)
        {
            if (InvokeRequired)
            {
                var temp = new Action<int, int>(setProgress);
                BeginInvoke(temp, new object[] { now, sum });
            }
            else
            {
                labProgress.Text = string.Format("{0}%", (now*100)/sum);
                ConvertProgressBar.Value = now;
            }
        }

        /// <summary>
        /// When showing, Up is disabled for the first visible item in the parent's ItemsList and
        /// Down for the last, so the top row cannot move up; visibility of the three buttons is set
        /// only when it actually changes.
        /// </summary>
        public void DisplayStatusChange(bool isShow)
        {
            if (isShow)
            {
                PlayListView playListView = Parent as PlayListView;
                if (playListView != null)
                {
                    PlayListItem first = null;
                    PlayListItem last = null;
                    foreach (PlayListItem item in playListView.ItemsList)
                    {
                        if (item.Visible && first == null)
                        {
                            first = item;
                        }
                        if (item.Visible)
                        {
                            last = item;
                        }
                    }
                    MoveUpBtn.Enabled = (this != first);
                    MoveDownBtn.Enabled = (this != last);
                }
            }
            if (DeleteBtn.Visible != isShow)
            {
                DeleteBtn.Visible = MoveUpBtn.Visible = MoveDownBtn.Visible = isShow;
            }
        }

        /// <summary>
        /// Every control under con gets the hover counter; the non-button controls, and the
        /// controls inside them, also forward a mouse press to this item, so a click anywhere on
        /// the row acts as a click on the item. Excluded by name are the name label and the
        /// buttons, which have their own handlers.
        /// </summary>
        private void RegistMouseDownEvent(Control con)
        {
            foreach (Control ctr in con.Controls)
            {
                if (ctr.Name != "OutNameLab" && ctr.Name != "StopBtn" && ctr.Name != "ConvertTypeBtn"
                        && ctr.Name != "MoveDownBtn" && ctr.Name != "MoveUpBtn" && ctr.Name != "DeleteBtn"
                        && ctr.Name != "AudioStreamBtn")
                {
                    ctr.MouseDown += delegate
                    {
                        // SendMessage runs the item's handling synchronously; wParam 1 is the
                        // MK_LBUTTON flag and lParam zero gives the point (0,0).
                        FuncDLL.SendMessage(Handle, WM_LBUTTONDOWN, 1, IntPtr.Zero);
                    };
                    if (ctr.Controls.Count > 0)
                    {
                        RegistMouseDownEvent(ctr);
                    }
                }
                ctr.MouseEnter += delegate
                {
                    IsMouseEntered = IsMouseEntered + 1;
                };
                ctr.MouseLeave += delegate
                {
                    // The decrement waits for a one-shot 50 ms WinForms timer that stops and
                    // disposes itself on its first tick: leaving A and entering B takes the count
                    // from 1 to 2, then the tick brings it to 1, so it never reaches zero and the
                    // buttons do not flicker.
                    Timer tempTimer = new Timer();
                    tempTimer.Tick += delegate(object senderTemp, EventArgs eTemp)
                    {
                        Timer timer = senderTemp as Timer;
                        if (timer != null)
                        {
                            timer.Stop();
                            timer.Dispose();
                        }
                        
                        IsMouseEntered = IsMouseEntered - 1;
                    };
                    tempTimer.Interval = 50;
                    tempTimer.Start();
                };
            }
        }
        #endregion
    }
}
