/*
 * Applies a skin to a Windows Forms form from an XML file named after the form, found under the
 * skins folder in a subfolder for the chosen skin. StartSetSkin builds a one-shot instance, and
 * LoadXmlPro loads up to three sprite sheets plus the list of per-control nodes. Each top-level
 * control, and recursively each Panel's children, is matched by Name to a node. GetElementInfo
 * resets and refills the shared per-element fields from that node, and SetConSkinPro immediately
 * uses them to place the control, set its font and cut its images out of a sheet with KiCut.
 * Because that state is shared, a node must be read and applied before the next control is
 * visited; the sheets are disposed when the pass ends.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using ProjectInfoManger;
using System.Collections.Generic;
using VideoConVerterApp.CustContrls;

namespace VideoConVerterApp
{
    /// <summary>
    /// Holds the state of one skinning pass. StartSetSkin builds a new instance per form, and most
    /// fields are overwritten for every matched control, so a value is only meaningful between
    /// GetElementInfo and the end of the SetConSkinPro call that follows it.
    /// </summary>
    public class ElementObject
    {
        private Form targetForm = null;               //窗体
        private XmlNodeList NodeList = null;          //节点集合
        /// <summary>
        /// A rectangle given as left, top, width and height. It is used both for regions cut from a
        /// sprite sheet and for control bounds; a zero width or height means no image to
        /// GetPicBmpT.
        /// </summary>
        private struct RElement
        {
            public int left, Top, Width, Height;
        }
        private RElement ElementPos;                 //元素位置

        #region ---按钮图片---
        /// <summary>
        /// For button-like controls this region is a strip of four state images. A width or height
        /// below 1 makes SetConSkinPro skip image assignment for PictureBox, XuImageButton,
        /// PlayProgressBar, NewRadioButton and NewCheckButton.
        /// </summary>
        private RElement EImage;                     //图片区域
        private RElement EImageR;                    //图片区域(滚动条右侧，右侧按钮)
        private RElement EImageL;                    //图片区域(滚动条左侧)
        /// <summary>
        /// ClearData does not reset these ImagePreviewList regions, so a value read for one control
        /// stays in effect for later controls whose node leaves it out.
        /// </summary>
        private RElement ElementIPImgL;              //ImagePreviewList按钮左侧图片
        private RElement ElementIPImgR;              //ImagePreviewList按钮右侧图片
        private RElement ElementIPImgRoll;           //ImagePreviewList滚动图标
        private RElement ElementIPImgPan;            //ImagePreviewList图片查看区
        private RElement ElementIPImgSelected;       //ImagePreviewList选中外框
        #endregion

        #region ---用户控件坐标---
        private RElement ElementIPL;                 //ImagePreviewList按钮左侧位置
        private RElement ElementIPR;                 //ImagePreviewList按钮右侧侧位置
        private RElement ElementIPRoll;              //ImagePreviewList滚动图标位置
        private RElement ElementIPPan;               //ImagePreviewList图片查看区位置
        private int ElementSpacing;                  //元素间距
        private Size ElementImgSize;                 //图片视图大小
        #endregion

        #region ---PlayListView视图项坐标---
        /// <summary>
        /// ClearData does not reset these PlayListView regions or the spacing and colour fields
        /// either; each keeps the last value read from any earlier node.
        /// </summary>
        private RElement ElementLIThumbnailVideo;    //PlayListView视频项缩略图
        private RElement ElementLIThumbnailAudio;    //PlayListView音频项缩略图
        private RElement ElementLIAudioInfo;         //PlayListView音频信息
        private RElement ElementLISubTitle;          //PlayListView字幕
        private RElement ElementLIOutName;           //PlayListView输出名
        private RElement ElementLIFileTime;          //PlayListView文件时长
        private RElement ElementLIViewSize;          //PlayListView视频尺寸
        private RElement ElementLIOperation;         //PlayListView操作面板
        private RElement ElementLIBack;              //PlayListView背景
        private RElement ElementLIProBack;           //PlayListView进度条背景
        private RElement ElementLIProFore;           //PlayListView进度条前景
        private RElement ElementLITypeMO;            //PlayListView转换类型
        private RElement ElementLITypeMD;            //PlayListView转换类型
        private RElement ElementLIStateSuccess;      //PlayListView转换成功
        private RElement ElementLIStateFailed;      //PlayListView转换失败
        private RElement ElementLIUp;                //PlayListView向上
        private RElement ElementLIDown;              //PlayListView向下
        private RElement ElementLIDelete;            //PlayListView删除
        private RElement ElementLIStop;              //PlayListView暂停/播放
        private RElement ElementLIStopB;             //PlayListView暂停/播放(不含外框)
        private RElement ElementLIAudioStreamBtn;    //PlayListView音频选择按钮
        private RElement ElementLIAudioStreamPic;    //PlayListView音频选择图片       
        /// <summary>
        /// Shared by the Panel branch and the PlayListView branch, which both cut their background
        /// from this region.
        /// </summary>
        private RElement BackgroundImage;            //PlayListView背景图
        private int ElementLineSpacing;              //PlayListView行间距
        private int ElementColumnSpacing;            //PlayListView列间距
        /// <summary>
        /// Kept as the raw text from the XML and converted with ColorTranslator.FromHtml only when
        /// a TrimListView is skinned.
        /// </summary>
        private string BackColor;                    //背景颜色
        private string SelectedItemBackColor;        //选中的背景颜色
        #endregion

        /// <summary>
        /// ClearData resets this style before each node. StyleId chooses the XuImageButton branch:
        /// 0 clears its images, 1 cuts one set of four state images, and 2 cuts a second set from
        /// EImageR.
        /// </summary>
        private struct RElementStyle
        {
            public Color BackGroundColor;            //背景颜色
            public Color SelectColor;                //选中时颜色
            public Color GridLineColor;              //线颜色
            public int StyleId;                      //类型
        }
        private RElementStyle ElementStyle;          //元素样式

        /// <summary>
        /// InitElFont restores the defaults before each node, so bold or italic flags read for one
        /// control do not carry over to the next.
        /// </summary>
        private struct RElementFont
        {
            public string EFontName;                 //字体
            public float EFontSize;                  //字大小
            public Color EFontColor;                 //字颜色
            public Color EFrameColor;                //边框颜色
            public FontStyle EFontStyle;             //格式
        }
        private RElementFont ElementFont;            //字体

        private bool ElementVisible;                 //是否显示
        private bool ElementEnable;                  //是否激活

        /// <summary>
        /// Nonzero means the four state images are stacked vertically in the sheet; zero means they
        /// sit side by side.
        /// </summary>
        private int PicGetTag;                       //图片取得的方式标志
        /// <summary>
        /// Taken from the PicName entry and used 1-based: a value of 1 selects PicArray[0].
        /// </summary>
        private int ElementPicType;                  //所用的图片标志
        private bool ElementShowCaption;             //是否显示文本
        private string langName;                     //语言
        private string XmlPath = "";                 //XML路径
        private string skinName = "";                //皮肤名称
        /// <summary>
        /// LoadXmlPro fills these paths; an entry stays null when its Id is out of range, and
        /// File.Exists then reports false.
        /// </summary>
        private string[] PicPathStr = new string[3];      //图片绝对路径
        /// <summary>
        /// Source sprite sheets that every cut image is taken from. ClearBmp disposes them after
        /// the pass; the images handed to controls are separate bitmaps drawn by KiCut, so they
        /// stay valid.
        /// </summary>
        private Bitmap[] PicArray = new Bitmap[3];        //图片数组

        /// <summary>
        /// State indices multiplied by the cell size in GetPicBmp to find a state's offset;
        /// EMouseDown, for example, is the third cell, starting two cells in.
        /// </summary>
        private const int ENormal = 0;               //正常
        private const int EMouseHover = 1;           //鼠标覆盖
        private const int EMouseDown = 2;            //鼠标点下
        private const int EDisabled = 3;             //不可选
        /// <summary>
        /// All-zero rectangle passed down through SetConSkinPro, including into the Panel
        /// recursion.
        /// </summary>
        private RElement ParElementDefault = new RElement()
        {
            left = 0,
            Top = 0,
            Height = 0,
            Width = 0
        };
        /// <summary>
        /// Divides a sprite strip into its four state cells and also bounds the accepted PicPath Id
        /// values to 1 through 3.
        /// </summary>
        private const int BtnShowStatCount = 4;      //状态图片个数（正常状态、鼠标覆盖、鼠标点下、不可选）
        /// <summary>
        /// Prefix for the language-specific image file that replaces the Id 2 sheet.
        /// </summary>
        private const string LangNameTitle = "I18n_";//语言标头   

        #region ---自定义的变量---
        /// <summary>
        /// Start at -1, are set only by the matching XML keys, are never reset by ClearData, and
        /// are copied as-is to a TrimListView.
        /// </summary>
        private int ElementTITitleL = -1;
        private int ElementTIStartL = -1;
        private int ElementTIEndL = -1;
        private int ElementTILengthL = -1;
        /// <summary>
        /// Rectangles parsed from an ImageList entry. ClearData empties the list for each node, so
        /// it holds only the current node's entries when a DRMImageList is skinned.
        /// </summary>
        private List<RElement> lstIMG = new List<RElement>();
        #endregion

        /// <summary>
        /// A null skin or language name falls back to the saved user options; an empty string is
        /// kept as given. Skin files are looked up in a skins folder beside the executable.
        /// </summary>
        public ElementObject(string skinName, string langName)
        {
            XmlPath = Application.StartupPath + "\\skins\\";
            this.skinName = skinName ?? ProjectInfoManger.SysSetInfo.SysUserSetInfo.Options.SkinStr;
            this.langName = langName ?? ProjectInfoManger.SysSetInfo.SysUserSetInfo.Options.LangStr;
        }

        /// <summary>
        /// Returns false when the form's XML file is missing or fails to load. Exceptions raised
        /// while parsing or applying individual control nodes are not caught here and reach the
        /// caller.
        /// </summary>
        public static bool StartSetSkin(Form frm, string skinName = null, string langName = null)
        {
            ElementObject SSM = new ElementObject(skinName, langName);
            SSM.targetForm = frm;
            try
            {
                if (!SSM.ChangeFrm()) return false;
            }
            finally
            {
                // Runs on success, on a false result and on an exception, so the sheets opened by
                // LoadXmlPro are always released.
                SSM.ClearBmp();
            }
            return true;
        }

        /// <summary>
        /// Disposes only the source sheets. The bitmaps already assigned to controls were created
        /// separately, so they are unaffected.
        /// </summary>
        private void ClearBmp()
        {
            foreach (Bitmap bt in PicArray)
            {
                if (bt != null)
                    bt.Dispose();
            }
        }

        /// <summary>
        /// Loading must succeed first, because GetSelXmlN and the image cutting depend on NodeList
        /// and PicArray. Only the form's direct children are visited here; deeper controls are
        /// reached only through the Panel branch of SetConSkinPro.
        /// </summary>
        private bool ChangeFrm()
        {
            if (!LoadXmlPro()) return false;
            foreach (Control ct in this.targetForm.Controls)
            {
                SetConSkinPro(ct, ParElementDefault);
            }
            return true;
        }

        /// <summary>
        /// Expects /Skin/Item/PicPath with sheet entries carrying Id, path and Type attributes, and
        /// /Skin/Item/FileS with one child per control. Any exception while loading turns into a
        /// false result.
        /// </summary>
        private bool LoadXmlPro()
        {
            try
            {
                string thisXmlDirPath = XmlPath + skinName + "\\";
                string xmlpath = thisXmlDirPath + targetForm.Name + ".xml";
                // A missing file stops the pass before anything is read, and StartSetSkin returns
                // false.
                if (!File.Exists(xmlpath)) return false;
                XmlDocument TempXml = new XmlDocument();
                TempXml.Load(xmlpath);
                // If the node is absent, SelectSingleNode returns null, the next line throws, and
                // the catch returns false.
                XmlNode xnSource = TempXml.SelectSingleNode("/Skin/Item/PicPath");
                XmlNodeList xmList = xnSource.ChildNodes;
                XmlElement xl;
                // Reads exactly the first three PicPath children. With fewer, Item returns null,
                // the attribute read throws, and loading fails; a missing Id gives an empty string
                // that Convert rejects in the same way.
                for (int i = 0; i < PicArray.Length; i++)
                {
                    xl = (XmlElement)xmList.Item(i);
                    int Id = Convert.ToInt32(xl.GetAttribute("Id"));
                    // Only Ids 1, 2 and 3 set a path; any other Id leaves that slot without a
                    // sheet.
                    if (Id < BtnShowStatCount && Id > 0)
                    {
                        PicPathStr[i] = thisXmlDirPath + xl.GetAttribute("path");
                        // With Id 2 and a non-empty language, the sheet is taken from a language
                        // file instead: language "en" with Type "png" gives the skin folder plus
                        // "I18n_en.png".
                        if (Id == 2 && langName != "")
                        {
                            PicPathStr[i] = thisXmlDirPath + LangNameTitle + langName + "." + xl.GetAttribute("Type");
                        }
                    }
                }
                // Each FileS child describes one control and is looked up by its Name attribute in
                // GetSelXmlN.
                xnSource = TempXml.SelectSingleNode("/Skin/Item/FileS");
                NodeList = xnSource.ChildNodes;
                for (int i = 0; i < PicArray.Length; i++)
                {
                    // Slot 0 is always loaded when its file exists. Slots 1 and 2 are loaded only
                    // while still empty, which they are on the fresh instance StartSetSkin
                    // creates.
                    if ((i != 1 && i != 2) || PicArray[i] == null)
                    {
                        if (File.Exists(PicPathStr[i]))
                        {
                            // Backslashes in the assembled path are swapped for the platform
                            // separator before the image is opened.
                            PicArray[i] = new Bitmap(PicPathStr[i].Replace('\\', Path.DirectorySeparatorChar));
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A control with no matching node is left untouched, and so are its children, even when it
        /// is a Panel.
        /// </summary>
        private void SetConSkinPro(Control control, RElement ParElementDefault)
        {
            XmlNode SelN = GetSelXmlN(control.Name);
            if (SelN == null) return;
            // Must run before everything below, which reads only the fields this call resets and
            // fills.
            GetElementInfo(SelN);
            // A control docked to Fill keeps the bounds its parent layout gives it; every other
            // control gets the XML position and size.
            if (control.Dock != DockStyle.Fill)
            {
                control.Width = ElementPos.Width;
                control.Height = ElementPos.Height;
                control.Left = ElementPos.left;
                control.Top = ElementPos.Top;
            }
            // ClearData sets Enabled and Visible to false, so a node that omits these entries
            // disables and hides its control.
            control.Enabled = ElementEnable;
            if (control.Visible != ElementVisible) control.Visible = ElementVisible;
            SetConFontPro(control);
            // The first matching type check wins, so a custom control that derives from PictureBox
            // or Panel takes that earlier branch.
            if (control is PictureBox)
            {
                if (EImage.Width < 1 || EImage.Height < 1) return;
                PictureBox PBox = (PictureBox)control;
                PBox.Image = GetPicBmpT(EImage);
            }
            else if (control is Panel)
            {
                Panel Pan = (Panel)control;
                // Set before the recursion below, because skinning each child calls GetElementInfo
                // and overwrites BackgroundImage and the other shared fields.
                Pan.BackgroundImage = GetPicBmpT(BackgroundImage);
                // Children are matched by their own names in the same FileS list, at any depth of
                // nested Panels.
                for (int iConPan = 0; iConPan <= Pan.Controls.Count - 1; iConPan++)
                {
                    SetConSkinPro(Pan.Controls[iConPan], ParElementDefault);
                }
            }
            else if (control is XuImageButton)
            {
                if (EImage.Width < 1 || EImage.Height < 1) return;
                XuImageButton MyBTN = (XuImageButton)control;
                // Style 1 cuts four states from EImage. Style 2 also cuts a second set from
                // EImageR into the properties ending in B. Style 0 clears the images, and any
                // other value leaves them as they were.
                if (ElementStyle.StyleId == 1)
                {
                    MyBTN.MouNormal = GetPicBmp(ENormal, EImage);
                    MyBTN.MouMouseOn = GetPicBmp(EMouseHover, EImage);
                    MyBTN.MouMouseDown = GetPicBmp(EMouseDown, EImage);
                    MyBTN.MouDisabled = GetPicBmp(EDisabled, EImage);
                }
                else if (ElementStyle.StyleId == 2)
                {
                    MyBTN.MouNormal = GetPicBmp(ENormal, EImage);
                    MyBTN.MouMouseOn = GetPicBmp(EMouseHover, EImage);
                    MyBTN.MouMouseDown = GetPicBmp(EMouseDown, EImage);
                    MyBTN.MouDisabled = GetPicBmp(EDisabled, EImage);
                    MyBTN.MouNormalB = GetPicBmp(ENormal, EImageR);
                    MyBTN.MouMouseOnB = GetPicBmp(EMouseHover, EImageR);
                    MyBTN.MouMouseDownB = GetPicBmp(EMouseDown, EImageR);
                    MyBTN.MouDisabledB = GetPicBmp(EDisabled, EImageR);
                }
                else if (ElementStyle.StyleId == 0)
                {
                    MyBTN.MouNormal = null;
                    MyBTN.MouMouseOn = null;
                    MyBTN.MouMouseDown = null;
                    MyBTN.MouDisabled = null;
                }
            }
            else if (control is PlayProgressBar)
            {
                if (EImage.Width < 1 || EImage.Height < 1) return;
                PlayProgressBar PBsr = (PlayProgressBar)control;
                // The track comes from EImage and the foreground from EImageL, both as whole
                // regions; the thumb's four states come from the EImageR strip. GetPicBmpT returns
                // Image, hence the casts.
                PBsr.ProgressBackImage = (Bitmap)GetPicBmpT(EImage);
                PBsr.ForeImage = (Bitmap)GetPicBmpT(EImageL);
                PBsr.ValueImageBtnDefault = GetPicBmp(ENormal, EImageR);
                PBsr.ValueImageBtnOn = GetPicBmp(EMouseHover, EImageR);
                PBsr.ValueImageBtnDown = GetPicBmp(EMouseDown, EImageR);
                PBsr.ValueImageBtnDisabled = GetPicBmp(EDisabled, EImageR);
                // The thumb starts out showing its normal-state image.
                PBsr.ValueBtnImage = PBsr.ValueImageBtnDefault;
            }
            else if (control is NewRadioButton)
            {
                if (EImage.Width < 1 || EImage.Height < 1) return;
                NewRadioButton MyNRB = (NewRadioButton)control;
                // For the radio button the Yes states come from EImage and the No states from
                // EImageR.
                MyNRB.YesBtnNormal = GetPicBmp(ENormal, EImage);
                MyNRB.YesBtnMouseOn = GetPicBmp(EMouseHover, EImage);
                MyNRB.YesBtnMouseDown = GetPicBmp(EMouseDown, EImage);
                MyNRB.YesBtnDisabled = GetPicBmp(EDisabled, EImage);
                MyNRB.NoBtnNormal = GetPicBmp(ENormal, EImageR);
                MyNRB.NoBtnMouseOn = GetPicBmp(EMouseHover, EImageR);
                MyNRB.NoBtnMouseDown = GetPicBmp(EMouseDown, EImageR);
                MyNRB.NoBtnDisabled = GetPicBmp(EDisabled, EImageR);
            }
            else if (control is NewCheckButton)
            {
                if (EImage.Width < 1 || EImage.Height < 1) return;
                NewCheckButton MyNCB = (NewCheckButton)control;
                // The check button uses the opposite mapping: Yes comes from EImageR and No from
                // EImage.
                MyNCB.YesBtnNormal = GetPicBmp(ENormal, EImageR);
                MyNCB.YesBtnMouseOn = GetPicBmp(EMouseHover, EImageR);
                MyNCB.YesBtnMouseDown = GetPicBmp(EMouseDown, EImageR);
                MyNCB.YesBtnDisabled = GetPicBmp(EDisabled, EImageR);
                MyNCB.NoBtnNormal = GetPicBmp(ENormal, EImage);
                MyNCB.NoBtnMouseOn = GetPicBmp(EMouseHover, EImage);
                MyNCB.NoBtnMouseDown = GetPicBmp(EMouseDown, EImage);
                MyNCB.NoBtnDisabled = GetPicBmp(EDisabled, EImage);
            }
            else if (control is ImagePreviewList)
            {
                // This branch has no size guard. GetPicBmpT returns null for an empty region, but
                // GetPicBmp still cuts from a zero-size region.
                ImagePreviewList MyCIPL = (ImagePreviewList)control;
                MyCIPL.LeftBtn.MouNormal = GetPicBmp(ENormal, ElementIPImgL);
                MyCIPL.LeftBtn.MouMouseOn = GetPicBmp(EMouseHover, ElementIPImgL);
                MyCIPL.LeftBtn.MouMouseDown = GetPicBmp(EMouseDown, ElementIPImgL);
                MyCIPL.LeftBtn.MouDisabled = GetPicBmp(EDisabled, ElementIPImgL);
                // Sub-control bounds come from the ElementIPL, ElementIPR, ElementIPRoll and
                // ElementIPPan entries, which are positions inside the control; the ElementIPImg
                // entries are regions in the sheet.
                MyCIPL.LeftBtn.Size = new Size(ElementIPL.Width, ElementIPL.Height);
                MyCIPL.LeftBtn.Location = new Point(ElementIPL.left, ElementIPL.Top);
                MyCIPL.RightBtn.MouNormal = GetPicBmp(ENormal, ElementIPImgR);
                MyCIPL.RightBtn.MouMouseOn = GetPicBmp(EMouseHover, ElementIPImgR);
                MyCIPL.RightBtn.MouMouseDown = GetPicBmp(EMouseDown, ElementIPImgR);
                MyCIPL.RightBtn.MouDisabled = GetPicBmp(EDisabled, ElementIPImgR);
                MyCIPL.RightBtn.Size = new Size(ElementIPR.Width, ElementIPR.Height);
                MyCIPL.RightBtn.Location = new Point(ElementIPR.left, ElementIPR.Top);
                MyCIPL.RollPic.Image = GetPicBmpT(ElementIPImgRoll);
                MyCIPL.RollPic.Size = new Size(ElementIPRoll.Width, ElementIPRoll.Height);
                MyCIPL.RollPic.Location = new Point(ElementIPRoll.left, ElementIPRoll.Top);
                MyCIPL.ShowPicPanel.BackgroundImage = GetPicBmpT(ElementIPImgPan);
                MyCIPL.ImageBorderPan.Size = new Size(ElementIPPan.Width, ElementIPPan.Height);
                MyCIPL.ImageBorderPan.Location = new Point(ElementIPPan.left, ElementIPPan.Top);
                MyCIPL.BtPicBorderBox.Image = GetPicBmpT(ElementIPImgSelected);
                // Spacing and thumbnail size come straight from the ElementSpacing and
                // ElementImgSize entries.
                MyCIPL.ElementSpacing = ElementSpacing;
                MyCIPL.ElementImgSize = ElementImgSize;
            }
            else if (control is PlayListView)
            {
                PlayListView MyPLV = (PlayListView)control;
                MyPLV.ElementLineSpacing = ElementLineSpacing;
                MyPLV.ElementColumnSpacing = ElementColumnSpacing;
                MyPLV.BackgroundImage = GetPicBmpT(BackgroundImage);
                // Every region here is cut whole; one with a zero width or height yields a null
                // image.
                MyPLV.ListItemsBackImage = (Bitmap)GetPicBmpT(ElementLIBack);
                MyPLV.ListItemsThumbnailVideo = (Bitmap)GetPicBmpT(ElementLIThumbnailVideo);
                MyPLV.ListItemsThumbnailAudio = (Bitmap)GetPicBmpT(ElementLIThumbnailAudio);
                MyPLV.ListItemsAudioStreamImage = (Bitmap)GetPicBmpT(ElementLIAudioStreamPic);
                MyPLV.ListItemsOutNameImage = (Bitmap)GetPicBmpT(ElementLIOutName);
                MyPLV.ListItemsFileTimeImage = (Bitmap)GetPicBmpT(ElementLIFileTime);
                MyPLV.ListItemsViewSizeImage = (Bitmap)GetPicBmpT(ElementLIViewSize);
                MyPLV.ListItemsOperationPanelBackImage = (Bitmap)GetPicBmpT(ElementLIOperation);
                MyPLV.ListItemsAudioInfoImage = (Bitmap)GetPicBmpT(ElementLIAudioInfo);
                MyPLV.ListItemsSubTitleImage = (Bitmap)GetPicBmpT(ElementLISubTitle);
                MyPLV.ListItemsProgressBackImage = (Bitmap)GetPicBmpT(ElementLIProBack);
                MyPLV.ListItemsProgressForeImage = (Bitmap)GetPicBmpT(ElementLIProFore);
                MyPLV.ListItemsConvertTypeMouseOnImage = (Bitmap)GetPicBmpT(ElementLITypeMO);
                MyPLV.ListItemsConvertTypeMouseDownImage = (Bitmap)GetPicBmpT(ElementLITypeMD);
                MyPLV.ListItemsConvertStateSuccessImage = (Bitmap)GetPicBmpT(ElementLIStateSuccess);
                MyPLV.ListItemsConvertStateFailedImage = (Bitmap)GetPicBmpT(ElementLIStateFailed);

                // Each button gets a new BtnBmp holding four state images cut from its own strip.
                MyPLV.ListItemsAudioStreamBtnImage = new PlayListView.BtnBmp();
                MyPLV.ListItemsAudioStreamBtnImage.Normal = GetPicBmp(ENormal, ElementLIAudioStreamBtn);
                MyPLV.ListItemsAudioStreamBtnImage.MouseOn = GetPicBmp(EMouseHover, ElementLIAudioStreamBtn);
                MyPLV.ListItemsAudioStreamBtnImage.MouseDown = GetPicBmp(EMouseDown, ElementLIAudioStreamBtn);
                MyPLV.ListItemsAudioStreamBtnImage.Disabled = GetPicBmp(EDisabled, ElementLIAudioStreamBtn);
                MyPLV.ListItemsDeleteBtnImage = new PlayListView.BtnBmp();
                MyPLV.ListItemsDeleteBtnImage.Normal = GetPicBmp(ENormal, ElementLIDelete);
                MyPLV.ListItemsDeleteBtnImage.MouseOn = GetPicBmp(EMouseHover, ElementLIDelete);
                MyPLV.ListItemsDeleteBtnImage.MouseDown = GetPicBmp(EMouseDown, ElementLIDelete);
                MyPLV.ListItemsDeleteBtnImage.Disabled = GetPicBmp(EDisabled, ElementLIDelete);
                MyPLV.ListItemsMoveUpBtnImage = new PlayListView.BtnBmp();
                MyPLV.ListItemsMoveUpBtnImage.Normal = GetPicBmp(ENormal, ElementLIUp);
                MyPLV.ListItemsMoveUpBtnImage.MouseOn = GetPicBmp(EMouseHover, ElementLIUp);
                MyPLV.ListItemsMoveUpBtnImage.MouseDown = GetPicBmp(EMouseDown, ElementLIUp);
                MyPLV.ListItemsMoveUpBtnImage.Disabled = GetPicBmp(EDisabled, ElementLIUp);
                MyPLV.ListItemsMoveDownBtnImage = new PlayListView.BtnBmp();
                MyPLV.ListItemsMoveDownBtnImage.Normal = GetPicBmp(ENormal, ElementLIDown);
                MyPLV.ListItemsMoveDownBtnImage.MouseOn = GetPicBmp(EMouseHover, ElementLIDown);
                MyPLV.ListItemsMoveDownBtnImage.MouseDown = GetPicBmp(EMouseDown, ElementLIDown);
                MyPLV.ListItemsMoveDownBtnImage.Disabled = GetPicBmp(EDisabled, ElementLIDown);
                MyPLV.ListItemsStopBtnImage = new PlayListView.BtnBmp();
                MyPLV.ListItemsStopBtnImage.Normal = GetPicBmp(ENormal, ElementLIStop);
                MyPLV.ListItemsStopBtnImage.MouseOn = GetPicBmp(EMouseHover, ElementLIStop);
                MyPLV.ListItemsStopBtnImage.MouseDown = GetPicBmp(EMouseDown, ElementLIStop);
                MyPLV.ListItemsStopBtnImage.Disabled = GetPicBmp(EDisabled, ElementLIStop);
                MyPLV.ListItemsStopBtnImageB = new PlayListView.BtnBmp();
                MyPLV.ListItemsStopBtnImageB.Normal = GetPicBmp(ENormal, ElementLIStopB);
                MyPLV.ListItemsStopBtnImageB.MouseOn = GetPicBmp(EMouseHover, ElementLIStopB);
                MyPLV.ListItemsStopBtnImageB.MouseDown = GetPicBmp(EMouseDown, ElementLIStopB);
                MyPLV.ListItemsStopBtnImageB.Disabled = GetPicBmp(EDisabled, ElementLIStopB);
            }
            else if (control is TrimListView)
            {
                TrimListView MyTLV = control as TrimListView;
                // FromHtml accepts forms such as "#RRGGBB" or a colour name. An empty or missing
                // string leaves the control's colour unchanged.
                if (!String.IsNullOrEmpty(this.BackColor)) MyTLV.BackColor = System.Drawing.ColorTranslator.FromHtml(this.BackColor);
                if (!String.IsNullOrEmpty(this.SelectedItemBackColor)) MyTLV.SelectedItemColor = System.Drawing.ColorTranslator.FromHtml(this.SelectedItemBackColor);
                #region ---自定义的变量---
                MyTLV.ElementTITitleL = ElementTITitleL;
                MyTLV.ElementTIStartL = ElementTIStartL;
                MyTLV.ElementTIEndL = ElementTIEndL;
                MyTLV.ElementTILengthL = ElementTILengthL;
                #endregion
            }
            else if (control is DRMImageList)
            {
                // The cut images are appended in ImageList order, after any entries the control
                // already holds.
                DRMImageList ImgList = control as DRMImageList;
                foreach (RElement itm in lstIMG)
                {
                    ImgList.ImageList.Add(GetPicBmpT(itm));
                }
            }
        }

        /// <summary>
        /// 获取相应的xml节点
        /// </summary>
        private XmlNode GetSelXmlN(string p)
        {
            // Linear search returning the first node whose Name equals the control name, or null
            // when none does. Every FileS child must have a Name attribute, or the lookup throws.
            XmlNode SN = null;
            foreach (XmlNode items in NodeList)
            {
                if (items.Attributes["Name"].Value == p)
                {
                    SN = items;
                    break;
                }
            }
            return SN;
        }

        /// <summary>
        /// Resets the font and the core fields, then reads each child of the control's node by its
        /// Name attribute. A later duplicate key overwrites an earlier one, unknown keys are
        /// skipped, and values that fail to parse throw out of StartSetSkin.
        /// </summary>
        private void GetElementInfo(XmlNode SelNodeX)
        {
            InitElFont();
            ClearData(true);
            foreach (XmlNode items in SelNodeX.ChildNodes)
            {
                string iName = items.Attributes["Name"].Value;
                switch (iName)
                {
                    // Convert.ToBoolean accepts "True" or "False" in any letter case; any other
                    // text throws FormatException.
                    case "Enabled": ElementEnable = Convert.ToBoolean(items.InnerText); break;
                    case "ShowCaption": ElementShowCaption = Convert.ToBoolean(items.InnerText); break;
                    case "Visible": ElementVisible = Convert.ToBoolean(items.InnerText); break;
                    case "PicName": ElementPicType = Convert.ToInt32(items.InnerText); break;
                    case "PicGetTag": PicGetTag = Convert.ToInt32(items.InnerText); break;
                    case "Left": ElementPos.left = Convert.ToInt32(items.InnerText); break;
                    case "Top": ElementPos.Top = Convert.ToInt32(items.InnerText); break;
                    case "Width": ElementPos.Width = Convert.ToInt32(items.InnerText); break;
                    case "Height": ElementPos.Height = Convert.ToInt32(items.InnerText); break;
                    case "PicPosLeft": EImage.left = Convert.ToInt32(items.InnerText); break;
                    case "PicPosTop": EImage.Top = Convert.ToInt32(items.InnerText); break;
                    case "PicPosWidth": EImage.Width = Convert.ToInt32(items.InnerText); break;
                    case "PicPosHeight": EImage.Height = Convert.ToInt32(items.InnerText); break;
                    case "PicBarLeftL": EImageL.left = Convert.ToInt32(items.InnerText); break;
                    case "PicBarTopL": EImageL.Top = Convert.ToInt32(items.InnerText); break;
                    case "PicBarWidthL": EImageL.Width = Convert.ToInt32(items.InnerText); break;
                    case "PicBarHeightL": EImageL.Height = Convert.ToInt32(items.InnerText); break;
                    case "PicBarPosLeft": EImageR.left = Convert.ToInt32(items.InnerText); break;
                    case "PicBarPosTop": EImageR.Top = Convert.ToInt32(items.InnerText); break;
                    case "PicBarPosWidth": EImageR.Width = Convert.ToInt32(items.InnerText); break;
                    case "PicBarPosHeight": EImageR.Height = Convert.ToInt32(items.InnerText); break;
                    // The invariant culture makes the decimal point a period whatever the system
                    // locale, so "9.75" parses the same everywhere.
                    case "FontSize": ElementFont.EFontSize = Convert.ToSingle(items.InnerText, System.Globalization.CultureInfo.InvariantCulture); break;
                    case "FontName": ElementFont.EFontName = items.InnerText; break;
                    // Adds the flag to the current style, which InitElFont reset to Regular; a
                    // "False" value leaves the style unchanged.
                    case "FontStyleBold": if (Convert.ToBoolean(items.InnerText)) { ElementFont.EFontStyle = ElementFont.EFontStyle | FontStyle.Bold; } break;
                    case "FontStyleItalic": if (Convert.ToBoolean(items.InnerText)) { ElementFont.EFontStyle = ElementFont.EFontStyle | FontStyle.Italic; } break;
                    // Colours use HTML notation, parsed by ColorTranslator.FromHtml.
                    case "FontColor": ElementFont.EFontColor = ColorTranslator.FromHtml(items.InnerText); break;
                    case "FrameColor": ElementFont.EFrameColor = ColorTranslator.FromHtml(items.InnerText); break;
                    case "BackGroundColor": ElementStyle.BackGroundColor = ColorTranslator.FromHtml(items.InnerText); break;
                    case "SelectColor": ElementStyle.SelectColor = ColorTranslator.FromHtml(items.InnerText); break;
                    case "GridLineColor": ElementStyle.GridLineColor = ColorTranslator.FromHtml(items.InnerText); break;
                    case "StyleId": ElementStyle.StyleId = Convert.ToInt32(items.InnerText); break;
                    // Rectangle entries are written as "left,top,width,height", for example
                    // "0,40,16,64". Fewer than four parts throws IndexOutOfRangeException, and
                    // extra parts are ignored.
                    case "ElementIPImgL":
                        string[] spb = items.InnerText.Split(new char[] { ',' });
                        ElementIPImgL.left = Convert.ToInt32(spb[0]);
                        ElementIPImgL.Top = Convert.ToInt32(spb[1]);
                        ElementIPImgL.Width = Convert.ToInt32(spb[2]);
                        ElementIPImgL.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementIPImgR":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementIPImgR.left = Convert.ToInt32(spb[0]);
                        ElementIPImgR.Top = Convert.ToInt32(spb[1]);
                        ElementIPImgR.Width = Convert.ToInt32(spb[2]);
                        ElementIPImgR.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementIPImgRoll":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementIPImgRoll.left = Convert.ToInt32(spb[0]);
                        ElementIPImgRoll.Top = Convert.ToInt32(spb[1]);
                        ElementIPImgRoll.Width = Convert.ToInt32(spb[2]);
                        ElementIPImgRoll.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementIPImgPan":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementIPImgPan.left = Convert.ToInt32(spb[0]);
                        ElementIPImgPan.Top = Convert.ToInt32(spb[1]);
                        ElementIPImgPan.Width = Convert.ToInt32(spb[2]);
                        ElementIPImgPan.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementIPImgSelected":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementIPImgSelected.left = Convert.ToInt32(spb[0]);
                        ElementIPImgSelected.Top = Convert.ToInt32(spb[1]);
                        ElementIPImgSelected.Width = Convert.ToInt32(spb[2]);
                        ElementIPImgSelected.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementIPL":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementIPL.left = Convert.ToInt32(spb[0]);
                        ElementIPL.Top = Convert.ToInt32(spb[1]);
                        ElementIPL.Width = Convert.ToInt32(spb[2]);
                        ElementIPL.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementIPR":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementIPR.left = Convert.ToInt32(spb[0]);
                        ElementIPR.Top = Convert.ToInt32(spb[1]);
                        ElementIPR.Width = Convert.ToInt32(spb[2]);
                        ElementIPR.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementIPRoll":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementIPRoll.left = Convert.ToInt32(spb[0]);
                        ElementIPRoll.Top = Convert.ToInt32(spb[1]);
                        ElementIPRoll.Width = Convert.ToInt32(spb[2]);
                        ElementIPRoll.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementIPPan":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementIPPan.left = Convert.ToInt32(spb[0]);
                        ElementIPPan.Top = Convert.ToInt32(spb[1]);
                        ElementIPPan.Width = Convert.ToInt32(spb[2]);
                        ElementIPPan.Height = Convert.ToInt32(spb[3]);
                        break;
                    // This entry has only two parts, "width,height".
                    case "ElementImgSize":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementImgSize.Width = Convert.ToInt32(spb[0]);
                        ElementImgSize.Height = Convert.ToInt32(spb[1]);
                        break;
                    case "ElementSpacing": ElementSpacing = Convert.ToInt32(items.InnerText); break;
                    case "ElementLIStateFailed":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIStateFailed.left = Convert.ToInt32(spb[0]);
                        ElementLIStateFailed.Top = Convert.ToInt32(spb[1]);
                        ElementLIStateFailed.Width = Convert.ToInt32(spb[2]);
                        ElementLIStateFailed.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIStateSuccess":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIStateSuccess.left = Convert.ToInt32(spb[0]);
                        ElementLIStateSuccess.Top = Convert.ToInt32(spb[1]);
                        ElementLIStateSuccess.Width = Convert.ToInt32(spb[2]);
                        ElementLIStateSuccess.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIThumbnailVideo":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIThumbnailVideo.left = Convert.ToInt32(spb[0]);
                        ElementLIThumbnailVideo.Top = Convert.ToInt32(spb[1]);
                        ElementLIThumbnailVideo.Width = Convert.ToInt32(spb[2]);
                        ElementLIThumbnailVideo.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIThumbnailAudio":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIThumbnailAudio.left = Convert.ToInt32(spb[0]);
                        ElementLIThumbnailAudio.Top = Convert.ToInt32(spb[1]);
                        ElementLIThumbnailAudio.Width = Convert.ToInt32(spb[2]);
                        ElementLIThumbnailAudio.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLITypeMO":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLITypeMO.left = Convert.ToInt32(spb[0]);
                        ElementLITypeMO.Top = Convert.ToInt32(spb[1]);
                        ElementLITypeMO.Width = Convert.ToInt32(spb[2]);
                        ElementLITypeMO.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLITypeMD":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLITypeMD.left = Convert.ToInt32(spb[0]);
                        ElementLITypeMD.Top = Convert.ToInt32(spb[1]);
                        ElementLITypeMD.Width = Convert.ToInt32(spb[2]);
                        ElementLITypeMD.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIAudioStreamPic":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIAudioStreamPic.left = Convert.ToInt32(spb[0]);
                        ElementLIAudioStreamPic.Top = Convert.ToInt32(spb[1]);
                        ElementLIAudioStreamPic.Width = Convert.ToInt32(spb[2]);
                        ElementLIAudioStreamPic.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIOutName":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIOutName.left = Convert.ToInt32(spb[0]);
                        ElementLIOutName.Top = Convert.ToInt32(spb[1]);
                        ElementLIOutName.Width = Convert.ToInt32(spb[2]);
                        ElementLIOutName.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIFileTime":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIFileTime.left = Convert.ToInt32(spb[0]);
                        ElementLIFileTime.Top = Convert.ToInt32(spb[1]);
                        ElementLIFileTime.Width = Convert.ToInt32(spb[2]);
                        ElementLIFileTime.Height = Convert.ToInt32(spb[3]);                        
                        break;
                    case "ElementLIViewSize":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIViewSize.left = Convert.ToInt32(spb[0]);
                        ElementLIViewSize.Top = Convert.ToInt32(spb[1]);
                        ElementLIViewSize.Width = Convert.ToInt32(spb[2]);
                        ElementLIViewSize.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIAudioInfo":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIAudioInfo.left = Convert.ToInt32(spb[0]);
                        ElementLIAudioInfo.Top = Convert.ToInt32(spb[1]);
                        ElementLIAudioInfo.Width = Convert.ToInt32(spb[2]);
                        ElementLIAudioInfo.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLISubTitle":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLISubTitle.left = Convert.ToInt32(spb[0]);
                        ElementLISubTitle.Top = Convert.ToInt32(spb[1]);
                        ElementLISubTitle.Width = Convert.ToInt32(spb[2]);
                        ElementLISubTitle.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIOperation":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIOperation.left = Convert.ToInt32(spb[0]);
                        ElementLIOperation.Top = Convert.ToInt32(spb[1]);
                        ElementLIOperation.Width = Convert.ToInt32(spb[2]);
                        ElementLIOperation.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIBack":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIBack.left = Convert.ToInt32(spb[0]);
                        ElementLIBack.Top = Convert.ToInt32(spb[1]);
                        ElementLIBack.Width = Convert.ToInt32(spb[2]);
                        ElementLIBack.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIProBack":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIProBack.left = Convert.ToInt32(spb[0]);
                        ElementLIProBack.Top = Convert.ToInt32(spb[1]);
                        ElementLIProBack.Width = Convert.ToInt32(spb[2]);
                        ElementLIProBack.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIProFore":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIProFore.left = Convert.ToInt32(spb[0]);
                        ElementLIProFore.Top = Convert.ToInt32(spb[1]);
                        ElementLIProFore.Width = Convert.ToInt32(spb[2]);
                        ElementLIProFore.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "BackgroundImage":
                        spb = items.InnerText.Split(new char[] { ',' });
                        BackgroundImage.left = Convert.ToInt32(spb[0]);
                        BackgroundImage.Top = Convert.ToInt32(spb[1]);
                        BackgroundImage.Width = Convert.ToInt32(spb[2]);
                        BackgroundImage.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLineSpacing": ElementLineSpacing = Convert.ToInt32(items.InnerText); break;
                    // The XML key must be spelled exactly as in this case label to set
                    // ElementColumnSpacing.
                    case "ElementColumnSpancing": ElementColumnSpacing = Convert.ToInt32(items.InnerText); break;
                    case "ElementLIUp":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIUp.left = Convert.ToInt32(spb[0]);
                        ElementLIUp.Top = Convert.ToInt32(spb[1]);
                        ElementLIUp.Width = Convert.ToInt32(spb[2]);
                        ElementLIUp.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIDown":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIDown.left = Convert.ToInt32(spb[0]);
                        ElementLIDown.Top = Convert.ToInt32(spb[1]);
                        ElementLIDown.Width = Convert.ToInt32(spb[2]);
                        ElementLIDown.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIDelete":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIDelete.left = Convert.ToInt32(spb[0]);
                        ElementLIDelete.Top = Convert.ToInt32(spb[1]);
                        ElementLIDelete.Width = Convert.ToInt32(spb[2]);
                        ElementLIDelete.Height = Convert.ToInt32(spb[3]);
                        break;
                    // The key ElementLIAudioStream fills the audio-stream button's strip region.
                    case "ElementLIAudioStream":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIAudioStreamBtn.left = Convert.ToInt32(spb[0]);
                        ElementLIAudioStreamBtn.Top = Convert.ToInt32(spb[1]);
                        ElementLIAudioStreamBtn.Width = Convert.ToInt32(spb[2]);
                        ElementLIAudioStreamBtn.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIStop":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIStop.left = Convert.ToInt32(spb[0]);
                        ElementLIStop.Top = Convert.ToInt32(spb[1]);
                        ElementLIStop.Width = Convert.ToInt32(spb[2]);
                        ElementLIStop.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "ElementLIStopB":
                        spb = items.InnerText.Split(new char[] { ',' });
                        ElementLIStopB.left = Convert.ToInt32(spb[0]);
                        ElementLIStopB.Top = Convert.ToInt32(spb[1]);
                        ElementLIStopB.Width = Convert.ToInt32(spb[2]);
                        ElementLIStopB.Height = Convert.ToInt32(spb[3]);
                        break;
                    case "BackColor": BackColor = items.InnerText; break;
                    case "SelectedItemBackColor": SelectedItemBackColor = items.InnerText; break;
                    #region ---自定义的节点---
                    // The key must be spelled as in this case label to set ElementTITitleL.
                    case "ElementTITtileL": ElementTITitleL = Convert.ToInt32(items.InnerText); break;
                    case "ElementTIStartL": ElementTIStartL = Convert.ToInt32(items.InnerText); break;
                    case "ElementTIEndL": ElementTIEndL = Convert.ToInt32(items.InnerText); break;
                    case "ElementTILengthL": ElementTILengthL = Convert.ToInt32(items.InnerText); break;
                    // Several rectangles separated by semicolons: "0,0,32,32;32,0,32,32" adds two.
                    // A trailing semicolon produces an empty entry that fails to parse.
                    case "ImageList":
                        string[] list = items.InnerText.Split(new char[] { ';' });
                        for (int i = 0; i < list.Length; i++)
                        {
                            string[] rec = list[i].Split(new char[] { ',' });
                            RElement obj = new RElement();
                            obj.left = Convert.ToInt32(rec[0]);
                            obj.Top = Convert.ToInt32(rec[1]);
                            obj.Width = Convert.ToInt32(rec[2]);
                            obj.Height = Convert.ToInt32(rec[3]);
                            lstIMG.Add(obj);
                        }
                        break;
                    #endregion
                    // Inside the foreach, continue just moves to the next child, so unknown names
                    // are ignored.
                    default: continue;
                }
            }
        }

        /// <summary>
        /// Font defaults used whenever a node gives no font entries.
        /// </summary>
        private void InitElFont()
        {
            ElementFont.EFontSize = 8.26f;
            ElementFont.EFontName = "Microsoft Sans Serif";
            ElementFont.EFontColor = Color.Black;
            ElementFont.EFontStyle = FontStyle.Regular;
            ElementFont.EFrameColor = Color.White;
        }

        /// <summary>
        /// Only runs with p true, as GetElementInfo calls it. It resets the position, EImage,
        /// EImageR, style, flags, picture selectors and lstIMG; every other field keeps its
        /// previous value.
        /// </summary>
        private void ClearData(bool p = false)
        {
            if (p)
            {
                for (int i = 0; i < PicPathStr.Length; i++)
                {
                    // The sheet paths were needed only while LoadXmlPro opened PicArray, and
                    // nothing later in this class reads them.
                    PicPathStr[i] = "\0";
                }
                this.ElementPos.left = 0;
                this.ElementPos.Top = 0;
                this.ElementPos.Width = 0;
                this.ElementPos.Height = 0;
                this.EImage.left = 0;
                this.EImage.Top = 0;
                this.EImage.Width = 0;
                this.EImage.Height = 0;
                this.EImageR.left = 0;
                this.EImageR.Top = 0;
                this.EImageR.Width = 0;
                this.EImageR.Height = 0;
                this.ElementStyle.BackGroundColor = Color.Black;
                this.ElementStyle.SelectColor = Color.Black;
                this.ElementStyle.GridLineColor = Color.Black;
                this.ElementStyle.StyleId = 0;
                // These flags default to false, which SetConSkinPro applies as disabled and
                // hidden.
                this.ElementVisible = false;
                this.ElementEnable = false;
                this.ElementShowCaption = false;
                this.ElementPicType = 0;
                this.PicGetTag = 0;
                this.lstIMG.Clear();
            }
        }

        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="control"></param>
        private void SetConFontPro(Control control)
        {
            // A new Font is built from the current element's font fields on every call. For a
            // TextBox, the frame colour becomes its background colour.
            control.ForeColor = this.ElementFont.EFontColor;
            control.Font = new Font(this.ElementFont.EFontName, this.ElementFont.EFontSize, this.ElementFont.EFontStyle);
            if (control is XuImageButton)
            {
                XuImageButton xuI = (XuImageButton)control;
                xuI.ShowCaption = ElementShowCaption;
            }
            else if (control is TextBox)
            {
                TextBox tb = (TextBox)control;
                tb.BackColor = this.ElementFont.EFrameColor;
            }
        }

        /// <summary>
        /// 按钮状态图、滚动条图
        /// </summary>
        /// <param name="EState">状态，0：正常，1：鼠标覆盖，2：鼠标按下，3：不可选中</param>
        /// <param name="Eimage">该状态图片的坐标</param>
        /// <returns></returns>
        private Bitmap GetPicBmp(int EState, RElement Eimage)
        {
            // ElementPicType must be 1, 2 or 3 to index PicArray. If the chosen sheet was not
            // loaded, KiCut returns null.
            Bitmap SourceBitmap = PicArray[ElementPicType - 1];
            int StateSize = 0;
            // Convert.ToBoolean on an int is true for any nonzero value, and a true value selects
            // the vertical layout.
            if (Convert.ToBoolean(PicGetTag))
            {
                // With a 120-pixel-high strip each state is 30 pixels tall, so EMouseDown (2) is
                // cut from Top + 60 with height 30.
                if (Eimage.Height % BtnShowStatCount == 0)
                {
                    StateSize = Eimage.Height / BtnShowStatCount;
                }
                else
                {
                    // When the height does not split into four equal cells, the control's own
                    // height from the XML becomes the cell size.
                    StateSize = ElementPos.Height;
                }
                Bitmap TempPicB;
                KiCut(out TempPicB, SourceBitmap, Eimage.left, Eimage.Top + EState * StateSize, Eimage.Width, StateSize);
                return TempPicB;
            }
            else
            {
                // With a 200-pixel-wide strip each state is 50 pixels wide, so EMouseHover (1) is
                // cut from left + 50 with width 50.
                if (Eimage.Width % BtnShowStatCount == 0)
                {
                    StateSize = Eimage.Width / BtnShowStatCount;
                }
                else
                {
                    // When the width does not split into four equal cells, the control's own width
                    // becomes the cell size.
                    StateSize = ElementPos.Width;
                }
                Bitmap TempPicB;
                KiCut(out TempPicB, SourceBitmap, Eimage.left + EState * StateSize, Eimage.Top, StateSize, Eimage.Height);
                return TempPicB;
            }
        }
        /// <summary>
        /// 图片
        /// </summary>
        /// <param name="EImage">图片的坐标</param>
        private Image GetPicBmpT(RElement EImage)
        {
            // Returns the whole region as one image, or null when the region is empty, so an
            // omitted XML entry clears the target property.
            if (EImage.Width <= 0 || EImage.Height <= 0) return null;
            Bitmap SourceBitmap = PicArray[ElementPicType - 1];
            Bitmap TempPicB;
            KiCut(out TempPicB, SourceBitmap, EImage.left, EImage.Top, EImage.Width, EImage.Height);
            return TempPicB;
        }

        /// <summary>
        /// 从大图里截取小图
        /// </summary>
        /// <param name="Temp">截取后的小图</param>
        /// <param name="b">被截取的图</param>
        /// <param name="StartX">截取pic的X坐标</param>
        /// <param name="StartY">截取pic的Y坐标</param>
        /// <param name="iWidth">截取pic的宽</param>
        /// <param name="iHeight">截取pic的高</param>
        private void KiCut(out Bitmap Temp, Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            // A missing sheet yields a null image, so the target property is set to null.
            if (b == null)
            {
                Temp = null;
                return;
            }
            int w = b.Width;
            int h = b.Height;
            // Temp is set to null here but execution continues; the clamping below then gives a
            // width or height of zero or less, Bitmap rejects that with an exception, and the
            // catch leaves Temp null.
            if (StartX >= w || StartY >= h)
            {
                Temp = null;
            }
            // Clamps the cut to the sheet's edge: on a 100-pixel-wide sheet, StartX 80 with width
            // 40 becomes width 20.
            if (StartX + iWidth > w)
                iWidth = w - StartX;
            if (StartY + iHeight > h)
                iHeight = h - StartY;
            try
            {
                // The copy uses the source's pixel format. Graphics.FromImage throws for indexed
                // formats, and the catch then returns null.
                Temp = new Bitmap(iWidth, iHeight, b.PixelFormat);
                Graphics g = Graphics.FromImage(Temp);
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                // Source and destination rectangles have the same size, so pixels are copied
                // one-to-one in pixel units, without scaling.
                Rectangle destRect = new Rectangle(0, 0, iWidth, iHeight);
                Rectangle srcRect = new Rectangle(StartX, StartY, iWidth, iHeight);
                g.DrawImage(b, destRect, srcRect, GraphicsUnit.Pixel);
                g.Dispose();
            }
            catch
            {
                Temp = null;
            }
        }
    }
}
