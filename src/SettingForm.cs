/*
 * Edits one play-list item's conversion settings in a borderless dialog: resolution, frame rate,
 * video codec and bitrate, plus audio codec, bitrate, sample rate and channels. On load, each
 * combo box is bound to the option list of the item's converter profile and then set to the item's
 * stored value. The resolution combo can switch to a "Custom" mode that shows two text boxes and a
 * lock icon; while the lock is on, editing one dimension rescales the other to keep a reference
 * aspect ratio. OK validates the input, writes the chosen values into the item's ConvertOptionInfo
 * and closes the dialog with DialogResult.OK. Default and Cancel do not write to the item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VideoConVerterApp.Convercer;
using VideoConVerterApp.CustContrls;
using ProFile;
using ProFile.Controls;
using static VideoConVerterApp.ShowMessage;
using static VideoConVerterApp.StructDLL;


namespace VideoConVerterApp
{
    public partial class SettingForm : Form
    {
        /// <summary>
        /// The item is kept for Load and OK. A panel whose disable flag equals 1 is disabled as a
        /// whole, so its combos cannot be edited, and OK skips writing that half of the options.
        /// </summary>
        public SettingForm(PlayListItem playListItem)
        {
            InitializeComponent();

            FormStyleFunc.LoadSkinInfo(this);

            // Reparenting onto MainImage makes these controls draw over the skin picture, and
            // their locations become relative to it.
            VideoPan.Parent = AudioPan.Parent = ExitBtn.Parent = TitleLab.Parent = Default_Btn.Parent = SetCancel_Btn.Parent = SetOk_Btn.Parent = MainImage;
            TitleLab.TextChanged += TitleLab_TextChanged;
            TitleLab.ParentChanged += TitleLab_ParentChanged;
            // A size change of the parent, and of the label's own text, font or size, recenters
            // the title over MainImage.
            TitleLab.Parent.SizeChanged += TitleLab_TextChanged;
            TitleLab.FontChanged += TitleLab_TextChanged;
            TitleLab.SizeChanged += TitleLab_TextChanged;

            pli = playListItem;

            if (playListItem.ItemConfigInfo.ConvertOptionInfo.video_disable == 1)
            {
                VideoPan.Enabled = false;
            }
            if (playListItem.ItemConfigInfo.ConvertOptionInfo.audio_disable == 1)
            {
                AudioPan.Enabled = false;
            }
        }

        /// <summary>
        /// Stays false while a combo's DataSource is being assigned, so that binding-time selection
        /// events are ignored by the resolution handler.
        /// </summary>
        private bool _loaded = false;
        /// <summary>
        /// True until the first time Custom is shown after load. While it is true, a Custom entry
        /// with _already_custom set fills the boxes from the item's stored Width and Height.
        /// </summary>
        private bool _isFirstCustom = false;
        /// <summary>
        /// Set once Custom has been shown, or by SetResolution when the stored size is missing from
        /// the list. A false value makes Custom seed from the source crop size.
        /// </summary>
        private bool _already_custom = false;
        /// <summary>
        /// These are fallback bounds; Load replaces them with the profile's MaxResolution and
        /// MinResolution.
        /// </summary>
        private int RESOLUTION_MAX_X = 2000;
        private int RESOLUTION_MAX_Y = 2000;
        private int RESOLUTION_MIN_X = 128;
        private int RESOLUTION_MIN_Y = 80;

        private string CustomValue
        {
            get { return "Custom"; }
        }

        /// <summary>
        /// Built from the current bounds, so after Load it shows the profile's limits; with the
        /// fallbacks it reads "128x80" to "2000x2000".
        /// </summary>
        private string MessageResolution
        {
            get
            {
                return string.Format("Please input an appropriate resolution (Both values must be multiples of 4 and range from {0} to {1})",
                    RESOLUTION_MIN_X + "x" + RESOLUTION_MIN_Y,
                    RESOLUTION_MAX_X + "x" + RESOLUTION_MAX_Y);
            }
        }

        /// <summary>
        /// True means the aspect ratio is kept. The field is volatile, and Load sets it directly so
        /// that the icon is not touched before the resolution controls are shown.
        /// </summary>
        private volatile bool _resolution_lock = true;

        private bool Resolution_lock
        {
            get
            {
                return _resolution_lock;
            }
            // Image 0 marks locked and image 1 marks unlocked. Each image is used only if the list
            // holds enough entries. The tooltip describes what the next click will do, not the
            // current state.
            set
            {
                _resolution_lock = value;
                if (_resolution_lock)
                {
                    if (drmImageList1.ImageList.Count >= 1)
                    {
                        pic_Resolution_lock.Image = drmImageList1.ImageList[0];
                    }
                    tip_pic_lock.SetToolTip(pic_Resolution_lock, "Do not keep the aspect ratio");
                }
                else
                {
                    if (drmImageList1.ImageList.Count >= 2)
                    {
                        pic_Resolution_lock.Image = drmImageList1.ImageList[1];
                    }
                    tip_pic_lock.SetToolTip(pic_Resolution_lock, "click here to keep current aspect ratio");
                }
            }
        }

        PlayListItem pli = null;

        /// <summary>
        /// Because the form has no border, a left-button press on the skin picture releases mouse
        /// capture and sends a system move command, so the window can be dragged by it.
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                WinApi.ReleaseCapture();
                WinApi.SendMessage(this.Handle, WinApi.WM_SYSCOMMAND, WinApi.SC_MOVE | WinApi.HTCAPTION, 0);
            }
        }

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets custom-resolution state on every load and hides the width and height boxes, lock
        /// and label until Custom is picked.
        /// </summary>
        private void SettingForm_Load(object sender, EventArgs e)
        {
            _isFirstCustom = true;
            _resolution_lock = true;
            this.txt_Resolution_x.Enabled = this.txt_Resolution_y.Enabled = this.pic_Resolution_lock.Enabled = false;
            this.lab_Resolution_.Visible =this.txt_Resolution_x.Visible = this.txt_Resolution_y.Visible = this.pic_Resolution_lock.Visible = false;

            // Nothing is bound unless the item belongs to a PlayListView.
            PlayListView playListView = this.pli.Parent as PlayListView;
            if (playListView != null)
            {
                // The profile is matched by the item's ConverterTypeId. Its CusConfigList names
                // the options the profile allows, and each name selects one combo below.
                ProFile.Controls.ProfilesForm.ProfileIcon oldPfi = ConverterManager.ConvertProFile.ProFileSubRList.Find(pfi => pfi.Id == pli.ConverterTypeId);
                RESOLUTION_MAX_X = oldPfi.MaxResolution.Width;
                RESOLUTION_MAX_Y = oldPfi.MaxResolution.Height;
                RESOLUTION_MIN_X = oldPfi.MinResolution.Width;
                RESOLUTION_MIN_Y = oldPfi.MinResolution.Height;
                foreach (TagConfigItem cftItem in oldPfi.CusConfigList)
                {
                    ComboBox cbx = null;
                    string SelectedValue = null;
                    switch (cftItem.name)
                    {
                        case "s":
                            cbx = Resolution_SuiCom;
                            // SetResolution runs before binding, so _already_custom is already set
                            // when the selection events below reach
                            // Resolution_SuiCom_SelectedValueChanged.
                            SelectedValue = SetResolution(this.pli.ItemConfigInfo.ConvertOptionInfo.Width, this.pli.ItemConfigInfo.ConvertOptionInfo.Height, cftItem.ListItems);
                            break;
                        case "r":
                            cbx = FrameRate_SuiCom;
                            SelectedValue = this.pli.ItemConfigInfo.FrameRateSelected;
                            break;
                        case "vcodec":
                                // The video codec is bound outside the shared block and is
                                // selected by the stored index VCode, not by value. VCode is
                                // applied only when it lies within the bound item count, for
                                // example 0 to 2 for three codecs.
                                this.VideoEncoder_SuiCom.ValueMember = "StrValue";
                                this.VideoEncoder_SuiCom.DisplayMember = "StrName";
                                this.VideoEncoder_SuiCom.DataSource = cftItem.ListItems;
                                if (pli.ItemConfigInfo.VCode > -1 && pli.ItemConfigInfo.VCode < VideoEncoder_SuiCom.Items.Count)
                                {
                                    this.VideoEncoder_SuiCom.SelectedIndex = pli.ItemConfigInfo.VCode;
                                }
                            break;
                        case "b":
                            cbx = VideoBitrate_SuiCom;
                            SelectedValue = this.pli.ItemConfigInfo.ConvertOptionInfo.video_bitrate + "";
                            break;
                        case "acodec":
                            cbx = AudioEncoder_SuiCom;
                            SelectedValue = this.pli.ItemConfigInfo.ConvertOptionInfo.acodec;
                            break;
                        case "ab":
                            cbx = AudioBitrate_SuiCom;
                            SelectedValue = this.pli.ItemConfigInfo.ConvertOptionInfo.audio_bitrate + "";
                            break;
                        case "ar":
                            cbx = SampleRate_SuiCom;
                            SelectedValue = this.pli.ItemConfigInfo.ConvertOptionInfo.audio_sample_rate + "";
                            break;
                        case "ac":
                            cbx = AudioChannel_SuiCom;
                            SelectedValue = this.pli.ItemConfigInfo.ConvertOptionInfo.audio_channels + "";
                            break;
                        default:
                            break;
                    }
                    if (cbx != null)
                    {
                        // Any exception in binding or selection is swallowed, so one bad option
                        // list leaves only its own combo unset.
                        try
                        {
                            _loaded = false;
                            cbx.ValueMember = "StrValue";
                            cbx.DisplayMember = "StrName";
                            cbx.DataSource = cftItem.ListItems;
                            // _loaded turns true before selection, so both the assignments below
                            // raise the resolution handler. For a stored Custom size, the second
                            // assignment shows the text boxes filled with the stored Width and
                            // Height.
                            _loaded = true;
                            cbx.SelectedIndex = cbx.Items.Count - 1;
                            cbx.SelectedValue = SelectedValue;
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        private void SetCancel_Btn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Sets each combo to the index given by the profile's defaultValue. Unlike Load, this also
        /// covers the video codec. A non-numeric or out-of-range default is skipped for that combo
        /// only. Nothing is saved until OK is pressed.
        /// </summary>
        private void Default_Btn_Click(object sender, EventArgs e)
        {
            ProFile.Controls.ProfilesForm.ProfileIcon oldPfi = ConverterManager.ConvertProFile.ProFileSubRList.Find(pfi => pfi.Id == pli.ConverterTypeId);
            foreach (TagConfigItem cftItem in oldPfi.CusConfigList)
            {
                ComboBox cbx = null;
                switch (cftItem.name)
                {
                    case "s":
                        cbx = Resolution_SuiCom;
                        break;
                    case "r":
                        cbx = FrameRate_SuiCom;
                        break;
                    case "vcodec":
                        cbx = VideoEncoder_SuiCom;
                        break;
                    case "b":
                        cbx = VideoBitrate_SuiCom;
                        break;
                    case "acodec":
                        cbx = AudioEncoder_SuiCom;
                        break;
                    case "ab":
                        cbx = AudioBitrate_SuiCom;
                        break;
                    case "ar":
                        cbx = SampleRate_SuiCom;
                        break;
                    case "ac":
                        cbx = AudioChannel_SuiCom;
                        break;
                    default:
                        break;
                }
                if (cbx != null)
                {
                    try
                    {
                        cbx.SelectedIndex = Convert.ToInt32(cftItem.defaultValue);
                    }
                    catch { };
                }
            }
        }

        /// <summary>
        /// Writes back only the sections whose disable flag is not 1. An invalid custom size
        /// returns early, leaving the dialog open and the item unchanged.
        /// </summary>
        private void SetOk_Btn_Click(object sender, EventArgs e)
        {
            ConvertOption oldCo = this.pli.ItemConfigInfo.ConvertOptionInfo;
            if (this.pli.ItemConfigInfo.ConvertOptionInfo.video_disable != 1)
            {
                string txtValue;
                int txtInt;
                if (Resolution_SuiCom.SelectedValue.ToString() == CustomValue)
                {
                    bool validValue = false;
                    // A custom width must be non-empty, a multiple of 4 and within the bounds.
                    // With the fallback bounds, 1282 fails because 1282 % 4 is 2, while 1280
                    // passes.
                    if (!string.IsNullOrEmpty((txtValue = txt_Resolution_x.Text.Trim())))
                    {
                        txtInt = Convert.ToInt32(txtValue);
                        validValue = txtInt >= 4 && txtInt <= RESOLUTION_MAX_X && txtInt >= RESOLUTION_MIN_X && txtInt % 4 == 0;
                    }
                    if (!validValue)
                    {
                        MsgBox.Show("Information", MessageResolution, PicType.error, MessageBoxButtons.OK);
                        txt_Resolution_x.Focus();
                        txt_Resolution_x.SelectAll();
                        return;
                    }
                    validValue = false;
                    if (!string.IsNullOrEmpty((txtValue = txt_Resolution_y.Text.Trim())))
                    {
                        txtInt = Convert.ToInt32(txtValue);
                        validValue = txtInt >= 4 && txtInt <= RESOLUTION_MAX_Y && txtInt >= RESOLUTION_MIN_Y && txtInt % 4 == 0;
                    }
                    if (!validValue)
                    {
                        MsgBox.Show("Information", MessageResolution, PicType.error, MessageBoxButtons.OK);
                        txt_Resolution_y.Focus();
                        txt_Resolution_y.SelectAll();
                        return;
                    }
                    oldCo.Width = Convert.ToInt32(this.txt_Resolution_x.Text);
                    oldCo.Height = Convert.ToInt32(this.txt_Resolution_y.Text);
                }
                else if (Resolution_SuiCom.SelectedValue.ToString() == "Smart-Fit")
                {
                    oldCo.Width = 0;
                    oldCo.Height = 0;
                }
                else
                {
                    // Preset values have the form "WIDTHxHEIGHT", for example "1280x720", which
                    // gives 1280 and 720.
                    String[] ss = Resolution_SuiCom.SelectedValue.ToString().Split('x');
                    oldCo.Width = Convert.ToInt32(ss[0]);
                    oldCo.Height = Convert.ToInt32(ss[1]);
                }

                // The text is also saved as FrameRateSelected, which Load uses to reselect the
                // combo. The rate is stored as frame_den / frame_num: "29.97" becomes 30000/1001,
                // and a whole number such as "25" becomes 25/1.
                string frameRate = FrameRate_SuiCom.SelectedValue.ToString();
                this.pli.ItemConfigInfo.FrameRateSelected = frameRate.Trim();
                if (frameRate.Trim() == "29.97")
                {
                    oldCo.frame_den = 30000;
                    oldCo.frame_num = 1001;
                }
                else if (frameRate.Trim() == "23.97")
                {
                    oldCo.frame_den = 24000;
                    oldCo.frame_num = 1001;
                }
                else if (frameRate.Trim() == "14.98")
                {
                    oldCo.frame_den = 15000;
                    oldCo.frame_num = 1001;
                }
                else if (frameRate.Trim() == "0.0")
                {
                    oldCo.frame_den = 24000;
                    oldCo.frame_num = 1001;
                }
                else
                {
                    oldCo.frame_den = Convert.ToInt32(frameRate.Trim());
                    oldCo.frame_num = 1;
                }

                oldCo.vcodec = VideoEncoder_SuiCom.SelectedValue.ToString();
                // The index is saved as well because Load reselects the codec by VCode, not by
                // value.
                this.pli.ItemConfigInfo.VCode = VideoEncoder_SuiCom.SelectedIndex;
                oldCo.video_bitrate = Convert.ToInt32(VideoBitrate_SuiCom.SelectedValue);
            }
            if (this.pli.ItemConfigInfo.ConvertOptionInfo.audio_disable != 1)
            {
                oldCo.acodec = AudioEncoder_SuiCom.SelectedValue.ToString();
                oldCo.audio_bitrate = Convert.ToInt32(AudioBitrate_SuiCom.SelectedValue);
                oldCo.audio_sample_rate = Convert.ToInt32(SampleRate_SuiCom.SelectedValue);
                oldCo.audio_channels = Convert.ToInt32(AudioChannel_SuiCom.SelectedValue);
            }
            // The edited options are assigned back to the item before the dialog closes with OK.
            this.pli.ItemConfigInfo.ConvertOptionInfo = oldCo;
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        /// <summary>
        /// The new parent's SizeChanged is subscribed each time the parent changes. The old
        /// parent's subscription is not removed.
        /// </summary>
        private void TitleLab_ParentChanged(object sender, EventArgs e)
        {
            TitleLab.Parent.SizeChanged += TitleLab_TextChanged;
            FormStyleFunc.SetLabelCenterInControl(TitleLab, MainImage);
        }
        private void TitleLab_TextChanged(object sender, EventArgs e)
        {
            FormStyleFunc.SetLabelCenterInControl(TitleLab, MainImage);
        }

        /// <summary>
        /// The _old pair is the reference size for aspect-ratio scaling. The _last pair holds the
        /// most recent valid typed values and is used to revert bad input and to restore the boxes
        /// when Custom is reselected.
        /// </summary>
        private int _old_resolution_x = 0;
        private int _old_resolution_y = 0;
        private int _last_resolution_x = 0;
        private int _last_resolution_y = 0;

        /// <summary>
        /// Custom shows the editable boxes and seeds them in one of three ways. If Custom has not
        /// been shown before, it uses the source crop size as adjusted by CheckResolution. On the
        /// first show after load, when the stored size was custom, it uses the stored Width and
        /// Height. Otherwise it uses the last values typed. Any other choice only mirrors its size
        /// into the hidden boxes.
        /// </summary>
        private void Resolution_SuiCom_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Resolution_SuiCom.SelectedValue == null || !_loaded)
            {
                return;
            }
            int x, y;
            if (Resolution_SuiCom.SelectedValue.ToString() == CustomValue)
            {
                if (!_already_custom)
                {
                    MediaItem oldMediaItem = pli.ItemConfigInfo.MediaItemInfo;
                    x = oldMediaItem.CropW;
                    MediaItem oldMediaItem1 = pli.ItemConfigInfo.MediaItemInfo;
                    y = oldMediaItem1.CropH;
                    ConverterManager.CheckResolution(ref x, ref y, pli);
                    SetResolutionText(txt_Resolution_x, (_last_resolution_x = _old_resolution_x = x) + "");
                    SetResolutionText(txt_Resolution_y, (_last_resolution_y = _old_resolution_y = y) + "");
                }
                else if(_isFirstCustom)
                {
                    SetResolutionText(txt_Resolution_x, (_last_resolution_x = _old_resolution_x = pli.ItemConfigInfo.ConvertOptionInfo.Width) + "");
                    SetResolutionText(txt_Resolution_y, (_last_resolution_y = _old_resolution_y = pli.ItemConfigInfo.ConvertOptionInfo.Height) + "");
                }
                else
                {
                    SetResolutionText(txt_Resolution_x, _last_resolution_x + "");
                    SetResolutionText(txt_Resolution_y, _last_resolution_y + "");
                }
                _isFirstCustom = false;
                this.lab_Resolution_.Visible = this.txt_Resolution_x.Visible = this.txt_Resolution_y.Visible = this.pic_Resolution_lock.Visible = true;
                this.txt_Resolution_x.Enabled = this.txt_Resolution_y.Enabled = this.pic_Resolution_lock.Enabled = true;
                // Assigning the property to itself reruns the setter, which refreshes the lock
                // icon and tooltip without changing the state.
                Resolution_lock = Resolution_lock;
                _already_custom = true;
                return;
            }
            if (Resolution_SuiCom.SelectedValue.ToString() == "Smart-Fit")
            {
                // Smart-Fit mirrors the source crop size into the hidden boxes, while OK stores
                // 0x0 for it.
                SetResolutionText(txt_Resolution_x, pli.ItemConfigInfo.MediaItemInfo.CropW + "");
                SetResolutionText(txt_Resolution_y, pli.ItemConfigInfo.MediaItemInfo.CropH + "");
            }
            else
            {
                String[] ss = Resolution_SuiCom.SelectedValue.ToString().Split('x');
                SetResolutionText(txt_Resolution_x, ss[0]);
                SetResolutionText(txt_Resolution_y, ss[1]);
            }

            this.lab_Resolution_.Visible = this.txt_Resolution_x.Visible = this.txt_Resolution_y.Visible = this.pic_Resolution_lock.Visible = false;
            this.txt_Resolution_x.Enabled = this.txt_Resolution_y.Enabled = this.pic_Resolution_lock.Enabled = false;
            Resolution_lock = Resolution_lock;
        }

        /// <summary>
        /// Returns the combo value that matches a stored size. For example, 1280 and 720 give
        /// "1280x720" if that entry exists in the list; otherwise the result is Custom and
        /// _already_custom is set. A zero width or height gives "Smart-Fit".
        /// </summary>
        private string SetResolution(int width, int height, List<TListItem> lstItem)
        {
            string result = "";
            if (width == 0 || height == 0)
            {
                result = "Smart-Fit";
            }
            else
            {
                result = width + "x" + height;
                if (lstItem.Find(item => item.StrValue == result) == null)
                {
                    result = CustomValue;
                    _already_custom = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Turning the lock on takes the current box values as the new reference ratio. If either
        /// box is not a number, the previous ratio is kept.
        /// </summary>
        private void pic_Resolution_lock_Click(object sender, EventArgs e)
        {
            Resolution_lock = !Resolution_lock;
            if (Resolution_lock)
            {
                try
                {
                    int x = Convert.ToInt32(this.txt_Resolution_x.Text);
                    int y = Convert.ToInt32(txt_Resolution_y.Text);
                    _old_resolution_x = x;
                    _old_resolution_y = y;
                }
                catch { }
            }
        }

        /// <summary>
        /// Empty text is left alone, so the user can clear the box while typing. Unparseable text
        /// reverts to the last valid width. A valid width is always recorded in _last_resolution_x,
        /// but it is not rescaled when SetResolutionText caused the change.
        /// </summary>
        private void txt_Resolution_x_TextChanged(object sender, EventArgs e)
        {
            int txt_Resolution_x_old = _old_resolution_x;
            bool validValue = true;
            try
            {
                if (txt_Resolution_x.Text.Trim() != "")
                {
                    txt_Resolution_x_old = Convert.ToInt32(txt_Resolution_x.Text);
                }
                else
                {
                    return;
                }
            }
            catch
            {
                validValue = false;
            }
            if (validValue)
            {
                _last_resolution_x = txt_Resolution_x_old;
                if (_set_resolution) return;
                // With the lock on, the height is scaled from the reference ratio and truncated.
                // For a 1280x720 reference, typing 640 gives (int)(720 / 1280 * 640) = 360, and
                // typing 1000 gives 562. A zero reference width would divide by zero, so scaling
                // is skipped in that case.
                if (Resolution_lock && _old_resolution_x != 0)
                {
                    SetResolutionText(txt_Resolution_x, txt_Resolution_x_old + "");
                    SetResolutionText(txt_Resolution_y, (int)(_old_resolution_y * 1.0 / _old_resolution_x * txt_Resolution_x_old) + "");
                }
            }
            else
            {
                SetResolutionText(txt_Resolution_x, _last_resolution_x + "");
            }
        }

        /// <summary>
        /// Mirrors the width handler. Typing a height rescales the width from the reference: for a
        /// 1280x720 reference, typing 360 gives a width of 640.
        /// </summary>
        private void txt_Resolution_y_TextChanged(object sender, EventArgs e)
        {
            int txt_Resolution_y_old = _old_resolution_y;
            bool validValue = true;
            try
            {
                if (txt_Resolution_y.Text.Trim() != "")
                {
                    txt_Resolution_y_old = Convert.ToInt32(txt_Resolution_y.Text);
                }
                else
                {
                    return;
                }
            }
            catch
            {
                validValue = false;
            }
            if (validValue)
            {
                _last_resolution_y = txt_Resolution_y_old;
                if (_set_resolution) return;
                if (Resolution_lock && _old_resolution_y != 0)
                {
                    SetResolutionText(txt_Resolution_y, txt_Resolution_y_old + "");
                    SetResolutionText(txt_Resolution_x, (int)(_old_resolution_x * 1.0 / _old_resolution_y * txt_Resolution_y_old) + "");
                }
            }
            else
            {
                SetResolutionText(txt_Resolution_y, _last_resolution_y + "");
            }
        }

        /// <summary>
        /// Set only while SetResolutionText assigns text. It lets the TextChanged handlers record
        /// the value but skip rescaling; without it, each box would rescale the other without end.
        /// </summary>
        private bool _set_resolution = false;
        private void SetResolutionText(TextBox tb, string text)
        {
            _set_resolution = true;
            tb.Text = text;
            _set_resolution = false;
        }
    }

    
}
