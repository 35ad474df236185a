/*
 * The main window of a media converter: the load handler waits for settings, moves the designer
 * controls onto the skin image, wires list, converter and player events, and loads profile skin
 * resources on a worker thread. Files arrive through the dialog or drag-drop and go to
 * StartAddFiles, which probes them on a background thread while a modal progress form blocks the
 * UI thread. playListView's ControlAdded and ControlRemoved events drive the enabled state of
 * trim, split, edit and convert. Conversion runs on a ConverterManager thread; its static
 * ConvertStateChanged event is marshalled back here to lock and unlock the UI. Shown checks
 * registration and may start an update check, which a two-second timer polls through the shared
 * flags isChecked, canUpdate and sError.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using VideoConVerterApp.CustContrls;
using VideoConVerterApp.Convercer;
using System.Drawing;
using ProjectInfoManger;
using System.IO;
using static ProFile.Controls.ProFiles;
using static ProFile.Controls.ProfilesForm;

namespace VideoConVerterApp
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Suffix that registToolStripMenuItem_Click removes from TitleLab by length after a
        /// successful registration. It must match the suffix that MainForm_Shown writes through its
        /// format string, or Substring cuts the wrong number of characters.
        /// </summary>
        private const string UNREGISTERED = " - Unregistered";

        #region Messages

        /// <summary>
        /// Custom message number WM_USER (0x0400) plus 1002. When it arrives, DefWndProc sets the
        /// player state to Finished.
        /// </summary>
        private const int MSG_RENDER_END = (0x0400) + 1002;

        /// <summary>
        /// WM_SIZE is handled only to catch a restore from the minimized state, which replays the
        /// fade-in.
        /// </summary>
        private const int WM_SIZE = 0x5;

        /// <summary>
        /// Window style bits that the CreateParams override ORs into the style. CS_DBLCLKS is a
        /// class style, not a window style, and it lets the window receive double-click messages.
        /// </summary>
        private const int WS_CLIPCHILDREN = 0x02000000;
        private const int WS_MINIMIZEBOX = 0x00020000;
        private const int WS_MAXIMIZEBOX = 0x00010000;
        private const int WS_SYSMENU = 0x00080000;
        private const int CS_DBLCLKS = 0x8;

        /// <summary>
        /// Handles two messages itself and then passes every message, including those two, to the
        /// base default procedure, so normal processing still happens.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_SIZE:
                    // A WM_SIZE wParam of zero means the window was restored. Opacity drops to 0
                    // and StartTimer is re-enabled, so the form fades back in exactly as it does
                    // at startup.
                    if (m.WParam == IntPtr.Zero)
                    {
                        this.Opacity = 0;
                        this.StartTimer.Enabled = true;
                    }
                    break;
                case MSG_RENDER_END:
                    {
              
                        // Playback end arrives as a window message rather than a direct call.
                        // VideoPlayer_PlayStateChanged treats the Finished state by seeking back
                        // to zero.
                        VideoPlay.VideoPlayer.PlayState = VideoPlay.PlayerState.Finished;
                    }
                    break;
            }

            base.DefWndProc(ref m);
        }
        #endregion
        /// <summary>
        /// Raises the UI thread to the highest priority before any control is created, then builds
        /// the designer layout.
        /// </summary>
        public MainForm()
        {
            System.Threading.Thread.CurrentThread.Priority = System.Threading.ThreadPriority.Highest;
            InitializeComponent();
            // Turns off the cross-thread check, so code on the profile loading thread and the
            // AddFiles worker can touch controls without an InvalidOperationException.
            CheckForIllegalCrossThreadCalls = false;
            MainImage.ImeMode = ImeMode.NoControl;
        }

   
        /// <summary>
        /// True while StartAddFiles has its progress dialog open. The Add button, the menu item and
        /// drag-drop all return early while it is set, so two adds cannot overlap.
        /// </summary>
        private bool isAdding = false;
        /// <summary>
        /// Progress form shown modally by StartAddFiles. The AddFiles worker closes it in its
        /// finally block, which releases the UI thread.
        /// </summary>
        private FrmProcess _frm;
        /// <summary>
        /// The trim, adjustment and split dialogs are created on first use and then reused, so any
        /// state they keep carries over between openings.
        /// </summary>
        private TrimForm _trimForm;
        private AdjustmentForm _editform;
        private SplitForm _splitForm;
        /// <summary>
        /// Holds the real item list while a merged conversion replaces the list's controls with one
        /// placeholder. It is restored and set back to null when conversion ends.
        /// </summary>
        private List<PlayListItem> _itemsTempConverter;
        /// <summary>
        /// Selection saved when conversion starts, because the list's selection is cleared during
        /// conversion. It is restored when conversion ends.
        /// </summary>
        private PlayListItem pliConvert;
        /// <summary>
        /// Runs once before the form is shown. It waits for settings, applies the skin, reparents
        /// controls, restores saved checkbox states, subscribes to list, converter and title
        /// events, and starts the profile resource thread.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = ProjectInfoManger.ReleaseInfo.CompanyName + " " + ProjectInfoManger.ReleaseInfo.ProductName;
                
            //界面配置文件未加载完成时等待加载完成
            while (!ProjectInfoManger.SysSetInfo.LoadSuccess)
            {
                // Blocks the UI thread, polling every 50 ms until the settings loader reports
                // success. There is no timeout, so the form never finishes loading if that flag
                // never becomes true.
                System.Threading.Thread.Sleep(50);
            }

            //初始化窗体外观
            FormStyleFunc.LoadSkinInfo(this);
            // After the skin is applied, every control is made a child of MainImage so it draws
            // over the skin. A control's Location is relative to its parent, so designer positions
            // become offsets inside MainImage.
            FormStyleFunc.SetRgn(MainImage);

            //设置父Control
       

            ExitBtn.Parent = MainImage;
            MinBtn.Parent = MainImage;
            HelpBtn.Parent = MainImage;
            Purchase_Btn.Parent = MainImage;
            Regist_Btn.Parent = MainImage;
            AddFileBtn.Parent = MainImage;
            TrimBtn.Parent = MainImage;
            EditBtn.Parent = MainImage;
            OptionBtn.Parent = MainImage;
            PlayBtn.Parent = MainImage;
            StopBtn.Parent = MainImage;
            CaptureBtn.Parent = MainImage;
            OpenPicBtn.Parent = MainImage;
            SelPahtBtn.Parent = MainImage;
            OpenOutPathBtn.Parent=MainImage;
            StartConverterBtn.Parent = MainImage;
            play_Bar.Parent = MainImage;
            OutPathLab.Parent = MainImage;
            // The list is given the skin image as parent and a fixed grey background, replacing
            // the designer's system colour.
            playListView.Parent = MainImage;
            playListView.BackColor = ColorTranslator.FromHtml("#959595");
            OutPahtTextLab.Parent=MainImage;
            SplitBtn.Parent = MainImage;
            PlayingFileNameLab.Parent = MainImage;
            // Cleared until playback starts; VideoPlayer_PlayStateChanged fills it with the output
            // name.
            PlayingFileNameLab.Text = "";
            ConverterToLab.Parent = MainImage;
            TitleLab.Parent = MainImage;
            PlayerTimeLab.Parent = MainImage;
            TutorialImg.Parent = this.MainImage;
            applyToAllCheck.Parent = MainImage;
            ConverterTypeBtn.Parent= MainImage;
            // The merge checkbox stays inside its own panel. The panel is moved onto MainImage and
            // brought to front so the list does not cover it.
            mergeFilesCheck.Parent = this.mergeFilesCheckPanel;
            this.mergeFilesCheckPanel.Parent=this.MainImage;
            mergeFilesCheckPanel.BringToFront();
            // Play stays disabled until playListView_SelectedItemChanged sees a selected item.
            PlayBtn.Enabled = false;
            // Restoring Checked raises CheckedChanged only when the saved value differs from the
            // designer default (true for apply-to-all, false for merge). When it matches, the
            // handlers do not run here and the ConverterManager flags are not set by this code.
            applyToAllCheck.Checked = ProjectInfoManger.SysSetInfo.SysUserSetInfo.IsApplyToAll;
            mergeFilesCheck.Checked = ProjectInfoManger.SysSetInfo.SysUserSetInfo.IsMergeFiles;
            // MainPlayPanel is the preview surface; it is brought to front so playback is not
            // hidden by other controls on MainImage.
            this.MainPlayPanel.Parent = this.MainImage;
            this.MainPlayPanel.BringToFront();
            //默认标题位置
            TitleLab.TextChanged += TitleLab_TextChanged;
            TitleLab.ParentChanged += TitleLab_ParentChanged;
            TitleLab.Parent.SizeChanged+=TitleLab_TextChanged;
            TitleLab.FontChanged += TitleLab_TextChanged;
            TitleLab.SizeChanged+=TitleLab_TextChanged;
            // TutorialImg shares the list's drag handlers so files can be dropped on it while the
            // list is still hidden.
            TutorialImg.AllowDrop = true;

            playListView.SelectedItemChanged += playListView_SelectedItemChanged;
            playListView.MediaInfoChanged += playListView_MediaInfoChanged;
            // Both ControlAdded and ControlRemoved go to playListView_ControlChanged, which
            // recomputes every enabled state from the item count.
            playListView.ControlAdded += playListView_ControlChanged;
            playListView.ControlRemoved += playListView_ControlChanged;
            // Assigning the saved output path raises OutPahtTextLab_TextChanged, which shortens
            // the text to fit the label. The full path stays in the settings.
            OutPahtTextLab.Text = ProjectInfoManger.SysSetInfo.SysUserSetInfo.Options.OutPutPath;
        
            // ConvertStateChanged is static and can fire on the conversion thread, so its handler
            // re-posts itself to the UI thread.
            ConverterManager.ConvertStateChanged += ConverterManager_ConvertStateChanged;
            ConverterManager.ConvertProFile.Profilesform.SubClick += playListView.Profilesform_SubClick;
            // Runs in this order on a worker thread: load profile skins, IniPro, then subscribe
            // CustBtn, then push the recent list. A skin loading failure shows a message, but
            // IniPro still runs afterwards.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
                {
                    try
                    {
                        LoadSkinsForProfile();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");
                    }
                    ConverterManager.ConvertProFile.IniPro();
                    ConverterManager.ConvertProFile.Profilesform.CustBtn.Click += CustBtn_Click;
                    // The recent list is pushed only when it exists and has at least one entry.
                    if (ProjectInfoManger.SysSetInfo.SysUserSetInfo.RecentList != null && ProjectInfoManger.SysSetInfo.SysUserSetInfo.RecentList.Count > 0)
                    {
                        ConverterManager.ConvertProFile.Profilesform.UpdateRecentList(ProjectInfoManger.SysSetInfo.SysUserSetInfo.RecentList.ToArray());
                    }
                });
            thread.Start();
            OpenVideoDialog.FileName = "";
            // Replaces the designer's placeholder filter with the release file types. IsContains
            // also matches dropped file extensions against this string, so dialog and drag-drop
            // accept the same types.
            OpenVideoDialog.Filter = ProjectInfoManger.ReleaseInfo.FileTypes;
            // The list is hidden until the first item is added; playListView_ControlChanged shows
            // it again and shows the tutorial image when the list empties.
            this.playListView.Visible = false;
        }


        /// <summary>
        /// Reads the profile skin folder of the current skin. PNG files are matched by name to
        /// button state images and menu images on the profiles form; color.txt supplies its
        /// colours. Unknown file names are ignored. A missing folder makes Directory.GetFiles
        /// throw, and the caller on the loading thread catches that.
        /// </summary>
        private void LoadSkinsForProfile()
        {
            // Builds StartupPath\skins\<SkinStr>\profile resource, then replaces each backslash
            // with the platform directory separator.
            string profilePath = String.Format("{0}\\skins\\{1}\\profile resource", Application.StartupPath, ProjectInfoManger.SysSetInfo.SysUserSetInfo.Options.SkinStr).Replace('\\', Path.DirectorySeparatorChar);
            foreach (string item in Directory.GetFiles(profilePath))
            {
                // The extension is lower-cased first, so ".PNG" and ".png" are both accepted.
                if (".png".Equals(Path.GetExtension(item).ToLower()))
                {
                    #region png
                    // GetFileNameWithoutExtension removes only the last extension, so
                    // "UpBtn.MouMouseOn.png" gives "UpBtn.MouMouseOn". The dotted name selects
                    // both the button and its mouse state.
                    string fileName = Path.GetFileNameWithoutExtension(item);
                    if (fileName == "CustBtn.MouNormal")
                    {
                        ConverterManager.ConvertProFile.Profilesform.CustBtn.MouNormal = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "CustBtn.MouMouseOn")
                    {
                        ConverterManager.ConvertProFile.Profilesform.CustBtn.MouMouseOn = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "CustBtn.MouMouseDown")
                    {
                        ConverterManager.ConvertProFile.Profilesform.CustBtn.MouMouseDown = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "CustBtn.MouDisabled")
                    {
                        ConverterManager.ConvertProFile.Profilesform.CustBtn.MouDisabled = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "DownBtn.MouNormal")
                    {
                        ConverterManager.ConvertProFile.Profilesform.DownBtn.MouNormal = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "DownBtn.MouMouseOn")
                    {
                        ConverterManager.ConvertProFile.Profilesform.DownBtn.MouMouseOn = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "DownBtn.MouMouseDown")
                    {
                        ConverterManager.ConvertProFile.Profilesform.DownBtn.MouMouseDown = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "DownBtn.MouDisabled")
                    {
                        ConverterManager.ConvertProFile.Profilesform.DownBtn.MouDisabled = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "UpBtn.MouNormal")
                    {
                        ConverterManager.ConvertProFile.Profilesform.UpBtn.MouNormal = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "UpBtn.MouMouseOn")
                    {
                        ConverterManager.ConvertProFile.Profilesform.UpBtn.MouMouseOn = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "UpBtn.MouMouseDown")
                    {
                        ConverterManager.ConvertProFile.Profilesform.UpBtn.MouMouseDown = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "UpBtn.MouDisabled")
                    {
                        ConverterManager.ConvertProFile.Profilesform.UpBtn.MouDisabled = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "MouOn")
                    {
                        ConverterManager.ConvertProFile.Profilesform.MouOn = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "PitchOn")
                    {
                        ConverterManager.ConvertProFile.Profilesform.PitchOn = (Bitmap)Image.FromFile(item);
                    }
                    else if (fileName == "ItemMenu.MouseOnImage")
                    {
                        ConverterManager.ConvertProFile.Profilesform.MouseOnImage = (Bitmap)Image.FromFile(item);
                    }
                    #endregion
                }
                else if (".txt".Equals(Path.GetExtension(item).ToLower()))
                {
                    string fileName = Path.GetFileNameWithoutExtension(item);
                    // Of the text files, only color.txt is read.
                    if (fileName == "color")
                    {
                        using (StreamReader sr = new StreamReader(item))
                        {
                            // Peek returns -1 at end of stream, so the loop reads every line,
                            // including a last line without a newline.
                            while (sr.Peek() > -1)
                            {
                                string line = sr.ReadLine();
                                // Lines are key=value, and lines with no '=' are skipped. For
                                // "FormBackColor = #FFFFFF", n is 14; the trimmed key is
                                // "FormBackColor" and the value "#FFFFFF" goes through
                                // ColorTranslator.FromHtml. A repeated key overwrites the earlier
                                // value. An unparsable colour throws and ends the whole load.
                                int n = line.IndexOf('=');
                                if (n < 0) continue;
                                string key = line.Substring(0, n).Trim();
                                string value = line.Substring(n + 1).Trim();
                                if (key == "SideLineColor")
                                {
                                    ConverterManager.ConvertProFile.Profilesform.SideLineColor = ColorTranslator.FromHtml(value);
                                }
                                if (key == "FormatBackColor")
                                {
                                    ConverterManager.ConvertProFile.Profilesform.FormatBackColor = ColorTranslator.FromHtml(value);
                                }

                                if (key == "FormatPanBackColor")
                                {
                                    ConverterManager.ConvertProFile.Profilesform.FormatPanBackColor = ColorTranslator.FromHtml(value);
                                }
                                if (key == "DeviceBackColor")
                                {
                                    ConverterManager.ConvertProFile.Profilesform.DeviceBackColor = ColorTranslator.FromHtml(value);
                                }
                                if (key == "DevicePanBackColor")
                                {
                                    ConverterManager.ConvertProFile.Profilesform.DevicePanBackColor = ColorTranslator.FromHtml(value);
                                }

                                if (key == "FormBackColor")
                                {
                                    ConverterManager.ConvertProFile.Profilesform.FormBackColor = ColorTranslator.FromHtml(value);
                                }
                                if (key == "BottomBackColor")
                                {
                                    ConverterManager.ConvertProFile.Profilesform.BottomBackColor = ColorTranslator.FromHtml(value);
                                }
                            }
                        }
                    }
                }
            }
        }





        /// <summary>
        /// Opens the Customize dialog with a tree of profile menus and their profiles. Menus come
        /// from ProFileMenuRList, children from FileSubRList, and current choices from
        /// TempProFileSubRList and OldSubTag. If the user confirms, both Temp lists are rebuilt
        /// from the tree and the profiles form is repopulated.
        /// </summary>
        void CustBtn_Click(object sender, EventArgs e)
        {
            //参数:自定义的Tag
            Customize cust = new Customize(ConverterManager.ConvertProFile.Profilesform.OldSubTag);//old
            //初始化控件
            cust.treeView1.Nodes.Clear();
            cust.imageList1.Images.Clear();
            // i is the image index for parent nodes. Each image is added in the same pass as its
            // node, and skipped menus add neither, so node i always uses image i.
            int i = 0;
            //遍历主菜单列表
            foreach (ProFileMenu proFileMenu in ConverterManager.ConvertProFile.ProFileMenuRList)
            {
                if (proFileMenu.id == 1000)
                {
                    continue;
                }
                // The menu's icon number selects a rectangle in MenuIconsList, and that region is
                // cut out of the shared MenuIconsImage.
                Rectangle rectangles = ConverterManager.ConvertProFile.MenuIconsList[proFileMenu.icon];
                Bitmap bitmap = Profile.ImageHelper.GetImageFromImageFile(ConverterManager.ConvertProFile.MenuIconsImage, rectangles.X, rectangles.Y, rectangles.Width, rectangles.Height);
                cust.imageList1.Images.Add(proFileMenu.id.ToString(), bitmap);
                //添加TreeView节点
                TreeNode parentNode = cust.treeView1.Nodes.Add(proFileMenu.id.ToString(), proFileMenu.title, i);
                parentNode.Tag = proFileMenu;//传递ProFileMenu
                parentNode.SelectedImageIndex = i;
                parentNode.StateImageIndex = 0;
                i++;
                foreach (var profileIcon in ConverterManager.ConvertProFile.FileSubRList(proFileMenu.id))
                {
                    //添加子菜单节点
                    TreeNode node = parentNode.Nodes.Add("", profileIcon.Name, -2);
                    node.Tag = profileIcon;//传递ProfileIcon
                    node.ImageKey = "无";
                    node.SelectedImageKey = "无";
                    node.StateImageIndex = 0;
                    // The node that matches the dialog's SubTag is marked checked first. The
                    // if/else after it then sets every child's final state: checked when already
                    // in TempProFileSubRList or equal to SubTag, otherwise unchecked. CheckNodes
                    // runs in every branch.
                    if (profileIcon.Id == cust.SubTag)//当前选中的Node
                    {
                        //进行状态标识
                        node.Checked = true;
                        node.StateImageIndex = 1;
                        parentNode.StateImageIndex = 1;
                        cust.CheckNodes(node);
                    }
                    if (ConverterManager.ConvertProFile.TempProFileSubRList.Contains(profileIcon) || profileIcon.Id == cust.SubTag)
                    {
                        node.Checked = true;
                        node.StateImageIndex = 1;
                        parentNode.StateImageIndex = 1;
                        cust.CheckNodes(node);
                    }
                    else
                    {
                        node.Checked = false;
                        node.StateImageIndex = 0;
                        parentNode.StateImageIndex = 0;
                        cust.CheckNodes(node);
                    }

                }
            }
            // The result is read after the modal dialog closes. On any result other than OK the
            // Temp lists stay untouched.
            cust.ShowDialog();
            {
                if (cust.DialogResult == DialogResult.OK)
                {
                    // Both Temp lists are cleared and rebuilt entirely from the tree, so a profile
                    // left out of the tree is removed.
                    ConverterManager.ConvertProFile.TempProFileMenuRList.Clear();
                    ConverterManager.ConvertProFile.TempProFileSubRList.Clear();
                    //遍历
                    foreach (TreeNode parentnode in cust.treeView1.Nodes)
                    {
                        //主菜单处理
                        if (parentnode.Checked || parentnode.StateImageIndex == 2)
                        {
                            ConverterManager.ConvertProFile.TempProFileMenuRList.Add((ProFileMenu)parentnode.Tag);
                        }
                        foreach (TreeNode node in parentnode.Nodes)//子节点处理
                        {
                            ProfileIcon profileIcon = (ProfileIcon)node.Tag;

                            // A profile is kept when checked, when it is the dialog's SubTag, or
                            // when a list item uses it (LookNode). The last two also force the
                            // parent menu in, with a Contains guard against duplicates, so a
                            // profile in use cannot be dropped by unchecking its menu.
                            if (node.Checked || profileIcon.Id == cust.SubTag || LookNode(profileIcon.Id))
                            {
                                ConverterManager.ConvertProFile.TempProFileSubRList.Add(profileIcon);
                                if (profileIcon.Id == cust.SubTag || LookNode(profileIcon.Id))//标记
                                {
                                    if (!ConverterManager.ConvertProFile.TempProFileMenuRList.Contains((ProFileMenu)parentnode.Tag))
                                    {
                                        ConverterManager.ConvertProFile.TempProFileMenuRList.Add((ProFileMenu)parentnode.Tag);
                                    }
                                }
                            }
                        }
                    }
                    // The profiles form is rebuilt in this order: clear items, add main menus, add
                    // sub entries, all from the new Temp lists.
                    ConverterManager.ConvertProFile.Profilesform.ItemsClear();
                    ConverterManager.ConvertProFile.AddProMain();
                    ConverterManager.ConvertProFile.AddSub();
                    cust.Dispose();
                }
            }
        }

        /// <summary>
        /// Linear scan of the play list; returns true when any item's ConverterTypeId equals p, and
        /// false for an empty list.
        /// </summary>
        bool LookNode(int p)
        {
            foreach (PlayListItem item in playListView.ItemsList)
            {
                if (item.ConverterTypeId == p)
                {
                    return true;
                }
            }
            return false;
        }

        #region 按钮事件
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MinBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        private void MenuBtn_Click(object sender, EventArgs e)
        {
            // Opens the help menu at the cursor, converting the cursor position into the button's
            // client coordinates. HelpBtn is the only control whose click is wired here.
            contextMenuStrip1.Show(sender as XuImageButton, (sender as XuImageButton).PointToClient(Cursor.Position).X, (sender as XuImageButton).PointToClient(Cursor.Position).Y);
        }

        /// <summary>
        /// When LinkID is non-empty, "#from=" plus LinkID is appended to the URL; LinkID "x1" gives
        /// ProductHelp + "#from=x1". A null LinkID also takes the first branch, because null
        /// differs from "". The support and homepage handlers below follow the same rule.
        /// </summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (ProjectInfoManger.ReleaseInfo.LinkID != "")
            {
                Process.Start("iexplore.exe", ProjectInfoManger.ReleaseInfo.ProductHelp + "#from=" + ProjectInfoManger.ReleaseInfo.LinkID);
            }
            else
            {
                Process.Start("iexplore.exe", ProjectInfoManger.ReleaseInfo.ProductHelp);
            }
        }

        private void supportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (ProjectInfoManger.ReleaseInfo.LinkID != "")
            {
                Process.Start("iexplore.exe", ProjectInfoManger.ReleaseInfo.SupportURL + "#from=" + ProjectInfoManger.ReleaseInfo.LinkID);
            }
            else
            {
                Process.Start("iexplore.exe", ProjectInfoManger.ReleaseInfo.SupportURL);
            }
        }

        private void homepageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ProjectInfoManger.ReleaseInfo.LinkID != "")
            {
                Process.Start("iexplore.exe", ProjectInfoManger.ReleaseInfo.ProductPage + "#from=" + ProjectInfoManger.ReleaseInfo.LinkID);
            }
            else
            {
                Process.Start("iexplore.exe", ProjectInfoManger.ReleaseInfo.ProductPage);
            }
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The options dialog receives this form as a constructor argument and runs modally.
            new OptionForm(this).ShowDialog();
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            // The purchase URL comes from BuyInfo, chosen by the IsRegnow release flag.
            // Purchase_Btn is wired to this handler as well.
            Process.Start("iexplore.exe", ProjectInfoManger.BuyInfo.getBuyNowUrl(ProjectInfoManger.ReleaseInfo.IsRegnow));
        }
        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void registToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also reached from Regist_Btn, from StartConverterBtn_Click, and from MainForm_Shown
            // for unregistered users. The UI changes only when the dialog returns OK and IsRegist
            // has become 0, the registered value.
            Regist regist = new Regist();
            DialogResult result = regist.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK && ProjectInfoManger.SysSetInfo.SysUserSetInfo.IsRegist == 0)
            {
                registToolStripMenuItem.Visible = false;
                toolStripSeparator1.Visible = false;
                Regist_Btn.Visible = false;
                Purchase_Btn.Visible = false;
                // Removes the last UNREGISTERED.Length (15) characters. "Co App - Unregistered"
                // becomes "Co App". The title must end with that suffix; a title shorter than 15
                // characters makes Substring throw.
                TitleLab.Text = TitleLab.Text.Substring(0, TitleLab.Text.Length - UNREGISTERED.Length);
            }
        }

        /// <summary>
        /// Lets the user drag the borderless window by MainImage, TitleLab or TutorialImg. Mouse
        /// capture is released, then WM_SYSCOMMAND with SC_MOVE|HTCAPTION is sent, so the system
        /// runs its own window move loop while the left button stays down.
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)//标题栏拖动
            {
                WinApi.ReleaseCapture();
                WinApi.SendMessage(Handle, WinApi.WM_SYSCOMMAND, WinApi.SC_MOVE | WinApi.HTCAPTION, 0);
            }
        }

        private void SelPahtBtn_Click(object sender, EventArgs e)
        {
            // The folder dialog starts at the saved output path only when the label shows
            // something.
            if (OutPahtTextLab.Text != "")
            {
                SelectPathDialog.SelectedPath = ProjectInfoManger.SysSetInfo.SysUserSetInfo.Options.OutPutPath;
            }
            DialogResult result = SelectPathDialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // The length passed to TrimString is the path's own UTF-16 byte count, so the path
                // comes back whole. OutPahtTextLab_TextChanged then shortens it for display. The
                // settings keep the full path.
                OutPahtTextLab.Text = MainForm.TrimString(SelectPathDialog.SelectedPath, System.Text.Encoding.Unicode.GetByteCount(SelectPathDialog.SelectedPath));
                ProjectInfoManger.SysSetInfo.SysUserSetInfo.Options.OutPutPath = SelectPathDialog.SelectedPath;
            }
        }

        private void OpenPathBtn_Click(object sender, EventArgs e)
        {
            // Nothing is opened when no output path is set.
            if(String.IsNullOrEmpty(ProjectInfoManger.SysSetInfo.SysUserSetInfo.Options.OutPutPath))return;
            System.Diagnostics.Process.Start("explorer.exe", ProjectInfoManger.SysSetInfo.SysUserSetInfo.Options.OutPutPath);
        }
        #endregion

        /// <summary>
        /// Fade-in: each tick adds 0.5 to Opacity, 0 to 0.5 to 1.0, and the timer disables itself
        /// at 1. Opacity starts at 0 from the designer, and the WM_SIZE restore path resets it to
        /// 0.
        /// </summary>
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            Opacity += 0.5;
            if (Opacity >= 1)
            {
                (sender as System.Windows.Forms.Timer).Enabled = false;
            }
        }

        /// <summary>
        /// Gives the borderless form the minimize, maximize and system-menu style bits, plus
        /// WS_CLIPCHILDREN so the parent does not paint over child windows. ClassStyle is replaced
        /// with CS_DBLCLKS rather than OR'd into the base value.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Turn on WS_MINIMIZEBOX style bit
                cp.Style |= WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_SYSMENU | WS_MAXIMIZEBOX;
                cp.ClassStyle = CS_DBLCLKS;//用于双击标题自动最大化还原事件，不需可删除
                return cp;
            }
        }

        /// <summary>
        /// Subscribes to the new parent's SizeChanged and re-centres the title. The old parent's
        /// subscription is left in place.
        /// </summary>
        void TitleLab_ParentChanged(object sender, EventArgs e)
        {
            TitleLab.Parent.SizeChanged += TitleLab_TextChanged;
            FormStyleFunc.SetLabelCenterInControl(TitleLab, this);
        }

        void TitleLab_TextChanged(object sender, EventArgs e)
        {
            FormStyleFunc.SetLabelCenterInControl(TitleLab, this);
        }

        /// <summary>
        /// Runs on the worker thread started by StartAddFiles. Each file is probed through
        /// FuncDLL.GetMediaInfo, which writes a thumbnail to a temp path. A success adds a list
        /// item on the UI thread; a failure shows a message naming the file. The finally block
        /// closes _frm whatever happens, which ends the modal ShowDialog in StartAddFiles.
        /// </summary>
        void AddFiles(string[] files)
        {
            try
            {
                foreach (var fileName in files)
                {
                    {
                        // The thumbnail name is the current time to ten-thousandths of a second,
                        // appended directly to TempFileDir, so TempFileDir must already end with a
                        // separator.
                        string thumbnailPath = ProjectInfoManger.SysSetInfo.SysUserSetInfo.TempFileDir + DateTime.Now.ToString("yyyyMMddhhmmssffff") + ".bmp";
                        IntPtr pMediaInfo = IntPtr.Zero;
                        // The length argument is the name's own byte count, so TrimString returns
                        // the name unchanged.
                        string NewFileName = TrimString(fileName, System.Text.Encoding.Unicode.GetByteCount(fileName));
                        // Both strings are copied to unmanaged UTF-16 memory for the native call.
                        // They are freed right after it, on both the success and the failure path.
                        IntPtr pNativeString = Marshal.StringToHGlobalUni(NewFileName);
                        IntPtr pMediaInfoThumbnailTemp = Marshal.StringToHGlobalUni(thumbnailPath);
                        int hr = -1;
                        // The last argument to GetMediaInfo is 1 for files that VideoPlay.IsVideo
                        // rejects and 0 for video files.
                        if (!VideoPlay.IsVideo(NewFileName))
                        {
                            hr = FuncDLL.GetMediaInfo(pNativeString, pMediaInfoThumbnailTemp, out pMediaInfo, 1);
                        }
                        else
                        {
                            hr = FuncDLL.GetMediaInfo(pNativeString, pMediaInfoThumbnailTemp, out pMediaInfo, 0);
                        }
                        Marshal.FreeHGlobal(pNativeString);
                        Marshal.FreeHGlobal(pMediaInfoThumbnailTemp);
                        // hr 0 is success. The native pMediaInfo pointer and the thumbnail path
                        // are both handed to AddItem.
                        if (hr == 0)
                        {
                            // On the worker thread InvokeRequired is true, so Invoke blocks until
                            // the UI thread has added the item; the else branch covers a call made
                            // on the UI thread.
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new Action(delegate
                                {
                                    TutorialImg.Visible = false;
                                    playListView.AddItem(ProjectInfoManger.SysSetInfo.SysUserSetInfo.VideTypeId, NewFileName, pMediaInfo, thumbnailPath);
                                }));
                            }
                            else
                            {
                                TutorialImg.Visible = false;
                                playListView.AddItem(ProjectInfoManger.SysSetInfo.SysUserSetInfo.VideTypeId, NewFileName, pMediaInfo, thumbnailPath);
                            }

                          
                        }
                        else
                        {
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new Action(delegate
                                {
                                    ShowMessage.MsgBox.Show("Information", "File add fail:\r\n"+fileName, ShowMessage.PicType.error, MessageBoxButtons.OK);
                                }));
                            }
                            else
                            {
                                ShowMessage.MsgBox.Show("Information", "File add fail:\r\n" + fileName, ShowMessage.PicType.error, MessageBoxButtons.OK);
                            }
                        }
                    }
                }
            }
            finally
            {
                //加载时的进度条
                if(_frm!=null)
                _frm.Close();
            }
        }

        /// <summary>
        /// Also wired to the Add Files menu item. Nothing happens while an add is already running.
        /// Update repaints the area the closed dialog covered before the add begins.
        /// </summary>
        private void AddFileBtn_Click(object sender, EventArgs e)
        {
            if (isAdding)
            {
                return;
            }
            DialogResult result = OpenVideoDialog.ShowDialog();
            this.Update();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                StartAddFiles(OpenVideoDialog.FileNames);
            }
        }
        /// <summary>
        /// Starts AddFiles on a new thread and then shows _frm modally. ShowDialog returns only
        /// when AddFiles closes the form, so the selected item is scrolled into view after every
        /// file has been processed.
        /// </summary>
        void StartAddFiles(string[] files)
        {
            isAdding = true;
            try
            {
                var thread = new System.Threading.Thread(() => { AddFiles(files); });
                thread.Start();
                _frm = new FrmProcess();
                _frm.ShowDialog();
                playListView.ShowSelectedItem();
               
            }
            catch (Exception ee)
            {
                // Exceptions while starting the add are shown as text; isAdding is still reset
                // afterwards, because the catch absorbs them.
                MessageBox.Show( ee.ToString());
            }
            isAdding = false;
        }
        //拖放
        private void playListView_DragEnter(object sender, DragEventArgs e)
        {
            // While an add runs, the effect stays at its default None, so the drop is refused.
            // Otherwise the drop is allowed only when at least one file has a listed extension.
            if (isAdding)
            {
                return;
            }
            var files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null && files.Length > 0)
            {
                if (IsContains(files))
                {
                    e.Effect = DragDropEffects.All;
                }
            }
        }
        private void playListView_DragDrop(object sender, DragEventArgs e)
        {
            if (isAdding)
            {
                return;
            }
            // Every dropped file goes to StartAddFiles, including ones with unlisted extensions;
            // AddFiles reports each file that fails.
            var files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null && files.Length > 0)
            {
                StartAddFiles(files);
            }
        }
        /// <summary>
        /// Returns true as soon as any one name matches, so a drop mixing supported and unsupported
        /// files is accepted.
        /// </summary>
        private bool IsContains(string[] fileNames)
        {
            foreach (var item in fileNames)
            {
                if (IsContains(item))
                {
                    return true;
                }
            }
            return false;
        }
        private bool IsContains(string item)
        {
            string extName = Path.GetExtension(item);
            // The extension includes its dot, and length > 2 rules out "" and one-letter
            // extensions. The test is a substring search in the filter string after lower-casing,
            // so "clip.MP4" matches a filter containing "*.mp4".
            return extName.Length > 2 &&  OpenVideoDialog.Filter.Contains(extName.ToLower());
        }
        //删除
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (playListView.SelectedItem != null)
                playListView.DeleteItem(playListView.SelectedItem);
        }

        private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (playListView.ItemsList.Count > 0)
                playListView.ClearItems();
        }

        /// <summary>
        /// Recomputes the enabled and visible state of list-dependent controls from the item count.
        /// It runs when controls are added to or removed from the list, and it is also called
        /// directly with null arguments at the end of conversion; the arguments are not used.
        /// </summary>
        void playListView_ControlChanged(object sender, ControlEventArgs e)
        {
            if (playListView.ItemsList.Count > 0)
            {
                // Merging needs at least two items. With exactly one, the box is unchecked, which
                // runs mergeFilesCheck_CheckedChanged and updates settings, and then it is
                // disabled.
                if (playListView.ItemsList.Count > 1)
                {
                    mergeFilesCheck.Enabled = true;
                }
                else
                {
                    mergeFilesCheck.Checked = false;
                    mergeFilesCheck.Enabled = false;
                }
                TutorialImg.Visible = false;
                this.playListView.Visible = true;
                this.mergeFilesCheckPanel.Visible = true;
              

                StartConverterBtn.Enabled = true;

                this.trimToolStripMenuItem.Enabled = this.ClipMenuItem.Enabled = this.TrimBtn.Enabled = true;
                this.splitToolStripMenuItem.Enabled = this.SplitMenuItem.Enabled = this.SplitBtn.Enabled = true;
                deleteAllToolStripMenuItem.Enabled = true;
                deleteToolStripMenuItem.Enabled = true;
                applyToAllCheck.Enabled = true;
                // Edit is enabled when at least one item has VideoDisable equal to 0.
                bool blEditEnable = false;
                foreach (var item in playListView.ItemsList)
                {
                    if (item.ItemConfigInfo.MediaItemInfo.VideoDisable == 0)
                    {
                        blEditEnable = true;
                        break;
                    }
                }
                this.editToolStripMenuItem1.Enabled = this.EditMenuItem.Enabled = this.EditBtn.Enabled = blEditEnable;

                // When the list has just one item, Update repaints it at once.
                if (playListView.ItemsList.Count == 1)
                {
                    this.Update();
                }
            }
            else
            {
                // Empty list: the tutorial image returns and list actions are disabled.
                // applyToAllCheck is not disabled in this branch.
                TutorialImg.Visible = true;
                deleteAllToolStripMenuItem.Enabled = false;
                deleteToolStripMenuItem.Enabled = false;
                this.playListView.Visible = false;
                this.mergeFilesCheckPanel.Visible = false;
                StartConverterBtn.Enabled = false;

                this.trimToolStripMenuItem.Enabled = this.ClipMenuItem.Enabled = this.TrimBtn.Enabled = false;
                this.splitToolStripMenuItem.Enabled = this.SplitMenuItem.Enabled = this.SplitBtn.Enabled = false;

                this.editToolStripMenuItem1.Enabled = this.EditMenuItem.Enabled = this.EditBtn.Enabled = false;
            }
        }

        /// <summary>
        /// On every selection change, LastConvertOptionChanged runs for a new selection and the
        /// per-item buttons are enabled. A null selection disables them. Preview stops in both
        /// cases.
        /// </summary>
        void playListView_SelectedItemChanged(object sender, EventArgs e)
        {
            PlayListItem playListItem = playListView.SelectedItem;
            if (playListItem != null)
            {
                LastConvertOptionChanged();
                PlayBtn.Enabled = true;
                ConverterTypeBtn.Enabled = true;
                propertiesToolStripMenuItem.Enabled = true;
                OptionBtn.Enabled = true;
                   
            }
            else
            {
                PlayBtn.Enabled = false;
                propertiesToolStripMenuItem.Enabled = false;
                ConverterTypeBtn.Enabled = false;
                OptionBtn.Enabled = false;
            }
            VideoPlay.VideoPlayer.StopPlay();
        }

        /// <summary>
        /// When the selected item's media info changes while the player is playing, paused or
        /// finished, preview restarts from the same position: read the time, stop, start again,
        /// then seek.
        /// </summary>
        void playListView_MediaInfoChanged(object sender, EventArgs e)
        {
            if (sender == playListView.SelectedItem && VideoPlay.VideoPlayer.PlayState!=VideoPlay.PlayerState.Default)
            {
                int timeSecond = VideoPlay.VideoPlayer.GetCurrentTime();
                VideoPlay.VideoPlayer.StopPlay();
                StartPlay();
                VideoPlay.VideoPlayer.SetPlayTime(timeSecond);
            }
        }
        //预览功能
        #region play static;
        private void PlayBtn_Click(object sender, EventArgs e)
        {
            // PlayBtn is a two-state button. BtnState true either resumes a paused preview or
            // starts a new one when an item is selected; false pauses.
            if (PlayBtn.BtnState)
            {
                if (VideoPlay.VideoPlayer.PlayState == VideoPlay.PlayerState.IsPausing)
                {
                    VideoPlay.VideoPlayer.ResumePlay();
                }
                else if(playListView.SelectedItem!=null)
                {
                    StartPlay();
                }
            }
            else
            {
                VideoPlay.VideoPlayer.PausePlay();
            }
        }

        /// <summary>
        /// The handlers are removed before they are added, so repeated StartPlay calls leave
        /// exactly one subscription of each. Removing a handler that is not attached does nothing.
        /// </summary>
        private void StartPlay()
        {
            VideoPlay.VideoPlayer.PlayProgress = play_Bar;

            VideoPlay.VideoPlayer.PlayStateChanged -= VideoPlayer_PlayStateChanged;
            play_Bar.ValueChanged -= PlayProgress_ValueChanged;

            VideoPlay.VideoPlayer.PlayStateChanged += VideoPlayer_PlayStateChanged;
            play_Bar.ValueChanged += PlayProgress_ValueChanged;


            // Dereferences SelectedItem, so callers must ensure something is selected;
            // PlayBtn_Click checks it, and the MediaInfoChanged path only runs for the selected
            // item.
            VideoPlay.VideoPlayer.StartPlay(VideoPlay.GetMediaItemInfoByListItem(playListView.SelectedItem), MainPlayPanel,null);
        }

        private void StopBtn_Click(object sender, System.EventArgs e)
        {
            // Trim, split and edit call this with null arguments, so preview is stopped before
            // their dialogs open.
            VideoPlay.VideoPlayer.StopPlay();
        }
        #endregion
        /// <summary>
        /// Keeps the preview controls in step with the player state. Playing shows the panel and
        /// names the file, Finished rewinds to zero, Default (stopped) resets buttons and labels,
        /// and Pausing changes nothing.
        /// </summary>
        void VideoPlayer_PlayStateChanged(object sender, EventArgs e)
        {
            VideoPlay.PlayerState playerState = VideoPlay.VideoPlayer.PlayState;
            switch (playerState)
            {
                default:
                    break;
                case VideoPlay.PlayerState.IsPlaying:
                    {
                        PlayBtn.BtnState = true;
                        MainPlayPanel.Visible = true;
                        MainPlayPanel.BringToFront();
                        // For audio files the panel is shown and then hidden again, because there
                        // is no picture to display.
                        StructDLL.MediaItem mediaItem = playListView.SelectedItem.ItemConfigInfo.MediaItemInfo;
                        if (!VideoPlay.IsVideo(mediaItem.FileName))
                        {
                            MainPlayPanel.Visible = false;
                        }
                        StopBtn.Enabled = true;
                        if (VideoPlay.IsVideo(playListView.SelectedItem.ItemConfigInfo.MediaItemInfo.FileName))
                        {
                            CaptureBtn.Enabled = true;
                        }
                        // The name label is auto-sized. Each pass drops two characters from the
                        // shortened name and appends "...", until the label is no wider than
                        // MainPlayPanel; "LongClipName" becomes "LongClipNa..." and then
                        // "LongClip...".
                        string shownName=PlayingFileNameLab.Text = playListView.SelectedItem.VideoOutName;
                        while (PlayingFileNameLab.Width > MainPlayPanel.Width)
                        { 
                            PlayingFileNameLab.Text=(shownName=shownName.Substring(0,shownName.Length-2))+"...";
                        }
                        break;
                    }
                case VideoPlay.PlayerState.Finished:
                    {
                        VideoPlay.VideoPlayer.SetPlayTime(0);
                    }
                    break;
                case VideoPlay.PlayerState.IsPausing:
                    break;
                case VideoPlay.PlayerState.Default:
                    {
                        //停止
                        PlayBtn.BtnState = false;
                        MainPlayPanel.Visible = false;
                        StopBtn.Enabled = false;
                        PlayerTimeLab.Text = "00:00:00/00:00:00";
                        PlayingFileNameLab.Text = "";
                        CaptureBtn.Enabled = false;
                    }
                    break;
            }
        }

        private void PlayProgress_ValueChanged(object sender, System.EventArgs e)
        {
            // Shows current position over total, both formatted by VideoPlay.FormatTime from the
            // progress bar's Value and MaxValue.
            PlayerTimeLab.Text = VideoPlay.FormatTime(play_Bar.Value) + "/" + VideoPlay.FormatTime(play_Bar.MaxValue);
        }

        //截图链接
        private void OpenPicBtn_Click(object sender, EventArgs e)
        {
            // Explorer opens only when the snapshot folder exists.
            if (Directory.Exists(ProjectInfoManger.SysSetInfo.SysUserSetInfo.Options.SnapShotDir))
                Process.Start("explorer.exe", ProjectInfoManger.SysSetInfo.SysUserSetInfo.Options.SnapShotDir);
        }

        private void CaptureBtn_Click(object sender, EventArgs e)
        {
            // A snapshot is taken only while the player is not in the Default (stopped) state.
            if (VideoPlay.VideoPlayer.PlayState != VideoPlay.PlayerState.Default)
            {
                VideoPlay.VideoPlayer.ClipPicture();
            }
        }

        /// <summary>
        /// Gives targetData a new array of the same length as the source's audio streams and copies
        /// each element across, so targetData's field no longer refers to the source array.
        /// </summary>
        void CopyAudioStreams(StructDLL.MediaInfo sourceData, StructDLL.MediaInfo targetData)
        {
            targetData.m_AudioStreamInfo = new StructDLL.AudioStreamInfo[sourceData.m_AudioStreamInfo.Length];

            for (int i = 0; i < sourceData.m_AudioStreamInfo.Length; i++)
            {
                targetData.m_AudioStreamInfo[i] = sourceData.m_AudioStreamInfo[i];
            }
        }

        #region trim
        /// <summary>
        /// Opens TrimForm over the whole list. It returns one TrimInfo per top-level item, or null
        /// on cancel, and reports the chosen segment through selSubItemIndex. Each item then either
        /// stays whole (merge, or one segment covering the full file) or is hidden and shown as one
        /// sub-item per kept segment.
        /// </summary>
        private void TrimBtn_Click(object sender, EventArgs e)
        {
            StopBtn_Click(null, null);

            PlayListItem selItem = playListView.SelectedItem;
            int selSubItemIndex = -1;
            if (_trimForm == null)
            {
                _trimForm = new TrimForm();
            }
            List<TrimInfo> trimInfoList = _trimForm.ShowDialog(playListView.ItemsList, ref selSubItemIndex);
            this.Update();
            if (trimInfoList != null)
            {
                // addBase counts the sub-items passed so far, so index i in ItemsList maps to i -
                // addBase in trimInfoList. For [A, A1, A2, B], A uses 0, A1 and A2 are skipped,
                // and B uses 3 - 2 = 1.
                int addBase = 0;
                for (int i = 0; i < playListView.ItemsList.Count; i++)
                {
                    if (playListView.ItemsList[i].GroupParentItem != null)
                    {
                        addBase++;
                        continue;
                    }
                    playListView.ItemsList[i].IsMerge = trimInfoList[i - addBase].IsMerge;
                    var tsList = trimInfoList[i - addBase].ItemTimespans;
                    int saveCount = 0;
                    foreach (var ts in tsList)
                    {
                        if (ts.IsSave)
                            saveCount++;
                    }
                    // Positions are StartTime × 1,000,000, so a 0–90 s segment covers the file
                    // when MediaStartPos is 0 and MediaEndPos is 90,000,000. A merged item with
                    // more than one kept segment, or a single full-length kept segment, drops its
                    // sub-items, prunes unsaved segments and stays visible.
                    if ((playListView.ItemsList[i].IsMerge && saveCount > 1) || (saveCount == 1 && tsList[0].StartTime == (playListView.ItemsList[i].ItemConfigInfo.MediaItemInfo.MediaStartPos / (1000 * 1000)) && tsList[0].EndTime == (playListView.ItemsList[i].ItemConfigInfo.MediaItemInfo.MediaEndPos / (1000 * 1000))))
                    {
                        playListView.ClearSubItemsByItem(playListView.ItemsList[i]);
                        playListView.ItemsList[i].GroupSubItems.Clear();
                        for (int j = 0; j < tsList.Count; j++)
                        {
                            // After RemoveAt, j steps back so the segment that shifted into slot j
                            // is examined too.
                            if (!tsList[j].IsSave)
                            {
                                tsList.RemoveAt(j);
                                j--;
                            }
                        }
                        playListView.ItemsList[i].Visible = true;

                    }
                    else
                    {
                        playListView.ItemsList[i].Visible = false;
                        selItem = playListView.SelectedItem;
                        // Segments at indexes below existCount belong to the existing sub-items,
                        // in order; later segments are new. The new segments are processed first,
                        // and they only remove entries at or after existCount, so the earlier
                        // pairing still holds for the loop over existing sub-items.
                        int existCount = playListView.ItemsList[i].GroupSubItems.Count;
                        //增加新的
                        for (int j = existCount; j < tsList.Count; j++)
                        {
                            if (tsList[j].IsSave)
                            {
                                // A new sub-item takes the parent's MediaItem and audio streams,
                                // then the segment's own start, end and output name. It is linked
                                // to the parent and takes the parent's converter type.
                                PlayListItem subItem = new PlayListItem();
                                StructDLL.MediaItem subInfo = playListView.ItemsList[i].ItemConfigInfo.MediaItemInfo;
                                CopyAudioStreams(playListView.ItemsList[i].ItemConfigInfo.MediaItemInfo.Info, subInfo.Info);
                                // 1000L forces 64-bit arithmetic; a 3000 s segment gives
                                // 3,000,000,000, which would overflow int.
                                subInfo.MediaStartPos = (trimInfoList[i - addBase].ItemTimespans[j].StartTime * 1000L * 1000);
                                subInfo.MediaEndPos = (trimInfoList[i - addBase].ItemTimespans[j].EndTime * 1000L * 1000);
                                subItem.ItemConfigInfo.MediaItemInfo = subInfo;
                                subItem.VideoOutName = trimInfoList[i - addBase].ItemTimespans[j].OutName;
                                subItem.GroupParentItem = playListView.ItemsList[i];
                                playListView.ItemsList[i].GroupSubItems.Add(subItem);
                                subItem.ConverterTypeId = playListView.ItemsList[i].ConverterTypeId;
                                string newImg = null;
                                StructDLL.MediaItem mediaItem = playListView.ItemsList[i].ItemConfigInfo.MediaItemInfo;
                                // Video sub-items get a thumbnail taken at their start position.
                                // When that fails, or the file is not video, the parent's
                                // thumbnail is reused.
                                if (VideoPlay.IsVideo(mediaItem.FileName))
                                {
                                    newImg = GetNewImage(subItem);
                                }
                                if (newImg == null)
                                   {
                                    newImg = playListView.ItemsList[i].ThumbnailImagePath;
                                    }
                                   subItem.ThumbnailImagePath = newImg;
                                playListView.AddItem(subItem);
                                // Convert options and frame rate are copied from the parent after
                                // the item is added to the list.
                                subItem.ItemConfigInfo.ConvertOptionInfo = playListView.ItemsList[i].ItemConfigInfo.ConvertOptionInfo;
                                subItem.ItemConfigInfo.FrameRateSelected = playListView.ItemsList[i].ItemConfigInfo.FrameRateSelected;
                            }
                            else
                            {
                                // A new segment that was not kept is dropped. selSubItemIndex
                                // moves down by one when it pointed past j, so it still names the
                                // same segment.
                                tsList.RemoveAt(j);
                                if (selSubItemIndex > j)
                                {
                                    selSubItemIndex--;
                                }
                                j--;
                            }
                        }
                        //原有的
                        for (int j = 0; j < existCount; j++)
                        {
                            // Kept existing sub-items get new times and thumbnails in place.
                            // Unkept ones are removed from the segment list and deleted from the
                            // view, and j and existCount step back together.
                            if (tsList[j].IsSave)
                            {
                                StructDLL.MediaItem subInfo = playListView.ItemsList[i].GroupSubItems[j].ItemConfigInfo.MediaItemInfo;
                                subInfo.MediaStartPos = (tsList[j].StartTime * 1000L * 1000);
                                subInfo.MediaEndPos = (tsList[j].EndTime * 1000L * 1000);
                                playListView.ItemsList[i].GroupSubItems[j].ItemConfigInfo.MediaItemInfo = subInfo;
                                string newImg = null;
                                if (VideoPlay.IsVideo(playListView.ItemsList[i].ItemConfigInfo.MediaItemInfo.FileName))
                                {
                                    newImg = GetNewImage(playListView.ItemsList[i].GroupSubItems[j]);
                                }
                                if (newImg == null)
                                {
                                    newImg = playListView.ItemsList[i].GroupSubItems[j].ThumbnailImagePath;
                                }
                                playListView.ItemsList[i].GroupSubItems[j].ThumbnailImagePath = newImg;
                            }
                            else
                            {
                                tsList.RemoveAt(j);
                                playListView.DeleteItem(playListView.ItemsList[i].GroupSubItems[j]);
                                if (selSubItemIndex > j)
                                {
                                    selSubItemIndex--;
                                }
                                existCount--;
                                j--;
                            }
                        }
                        // Restores the selection read before this item was rebuilt. The sub-item
                        // chosen in the dialog is then selected when its parent is selected and
                        // the index is in range.
                        selItem.Selected = true;
                        if (playListView.ItemsList[i].Selected && selSubItemIndex >= 0 && selSubItemIndex < playListView.ItemsList[i].GroupSubItems.Count)
                        {
                            playListView.ItemsList[i].GroupSubItems[selSubItemIndex].Selected = true;
                        }
                    }
                    // The pruned segment list is stored on the parent, so the next trim dialog
                    // starts from it.
                    playListView.ItemsList[i].MediaTimespans = tsList;

                }
            }
            else
            {
                // On cancel, the selection from before the dialog is restored.
                if (selItem != null)
                {
                    selItem.Selected = true;
                }
            }
            playListView.SortItems(null);
            playListView.ShowSelectedItem();
        }
        /// <summary>
        /// Writes a thumbnail taken one second (1,000,000 units) after the item's MediaStartPos to
        /// a time-named temp file. Returns that path when the native call returns 0 and null
        /// otherwise; callers fall back to an existing thumbnail.
        /// </summary>
        string GetNewImage(PlayListItem item)
        {
            string newFile = ProjectInfoManger.SysSetInfo.SysUserSetInfo.TempFileDir + DateTime.Now.ToString("yyyyMMddhhmmssffff") + ".bmp";
            IntPtr pMediaInfo = IntPtr.Zero;
            StructDLL.MediaItem mediaItem = item.ItemConfigInfo.MediaItemInfo;
            IntPtr pNativeString = Marshal.StringToHGlobalUni(mediaItem.FileName);
            IntPtr pMediaInfoThumbnailTemp = Marshal.StringToHGlobalUni(newFile);
            int hr = FuncDLL.GetMediaInfoImg(pNativeString, pMediaInfoThumbnailTemp, out pMediaInfo, item.ItemConfigInfo.MediaItemInfo.MediaStartPos + (1000 * 1000));
            Marshal.FreeHGlobal(pNativeString);
            Marshal.FreeHGlobal(pMediaInfoThumbnailTemp);
            if (hr == 0)
            {
                return newFile;
            }
            else
            {
                return null;
            }
        }


        #endregion

        #region split

        /// <summary>
        /// 分割视频文件
        /// </summary>
        private void SplitBtn_Click(object sender, EventArgs e)
        {
            // Stops preview, opens the reused split dialog over the whole list, then scrolls to
            // the selection and repaints.
            this.StopBtn_Click(null, null);
            if (_splitForm == null)
            {
                _splitForm = new SplitForm();
            }
            _splitForm.ShowDialog(playListView.ItemsList);
            playListView.ShowSelectedItem();
            this.Update();
        }

     
        #endregion

        #region eidt
          private void EditBtn_Click(object sender, EventArgs e)
            {
                // The same sequence as split: stop preview, open the reused adjustment dialog with
                // every item, scroll to the selection, repaint.
                this.StopBtn_Click(null, null);
                if (_editform == null)
                {
                    _editform = new AdjustmentForm();
                }
                this._editform.ShowDialog(playListView.ItemsList);
                this.playListView.ShowSelectedItem();
                this.Update();
            }
        #endregion

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The properties dialog gets this form through its mainForm field.
            PropertForm pf = new PropertForm();
            pf.mainForm = this;
            pf.ShowDialog();
        }

        /// <summary>
        /// Places the profile popup so its bottom edge sits at the button's top: popup Y = button
        /// screen Y − popup height. With the button at screen Y 600 and a 300-pixel popup, the
        /// popup opens at 300. A selected item is required; the button is disabled without one.
        /// </summary>
        private void ConverterTypeBtn_MouseClick(object sender, MouseEventArgs e)
        {
            Point btnLocation = this.PointToScreen(ConverterTypeBtn.Location);
            ConverterManager.ConvertProFile.Height = this.ConverterTypeBtn.Top;
            ConverterManager.ConvertProFile.ShowE(this.playListView.SelectedItem, new Point(btnLocation.X, btnLocation.Y - ConverterManager.ConvertProFile.Profilesform.Height), this.playListView.SelectedItem.ConverterTypeId);
           
        }

        private void OptionBtn_Click(object sender, EventArgs e)
        {
            // On OK, LastConvertOptionChanged refreshes the type caption and, with apply-to-all
            // checked, copies the new settings to every item.
            SettingForm settingForm = new SettingForm(playListView.SelectedItem);
            if (settingForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                LastConvertOptionChanged();
            }
        }

        //缩略图改变预设值
        void playListView_ThumbImageChange(object sender, EventArgs e)
        {
            // Stores the sender's converter type as the default that AddFiles gives to newly added
            // files.
            PlayListItem _new = (PlayListItem)sender;
            ProjectInfoManger.SysSetInfo.SysUserSetInfo.VideTypeId = _new.ConverterTypeId;
        }

        //转换
        private void StartConverterBtn_Click(object sender, EventArgs e)
        {
            // Starts only when no conversion is running. An unregistered user first sees the
            // registration dialog, but conversion continues whatever it returns. IsConverting is
            // set before the thread starts, so a second click cannot launch another run.
            // CanConvert runs on the UI thread and StartConvert on a new thread.
            try
            {
                if (!ConverterManager.IsConverting)
                {
                    if (ProjectInfoManger.SysSetInfo.SysUserSetInfo.IsRegist != 0)
                    {
                        this.registToolStripMenuItem_Click(registToolStripMenuItem, new EventArgs());
                    }
                   
                    ConverterManager.IsConverting = true;
                    ConverterManager manager = new ConverterManager(this);
                    manager.CanConvert();
                    Thread thread = new Thread(manager.StartConvert);
                    thread.Start();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.ToString());
            }
        }

        /// <summary>
        /// When raised from the conversion thread, the handler re-posts itself with BeginInvoke and
        /// returns at once, so the worker is not blocked. On the UI thread, IsConverting decides
        /// between locking the UI for a run and restoring it afterwards.
        /// </summary>
        void ConverterManager_ConvertStateChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                Action<object, EventArgs> action = new Action<object, EventArgs>(ConverterManager_ConvertStateChanged);
                this.BeginInvoke(action, new object[] { sender, e });
                return;
            }
            if (ConverterManager.IsConverting)
            {
                if (ConverterManager.IsMergeFiles)
                {
                    // For a merged run, the real items are saved and the list shows one "Merge
                    // Video" placeholder, placed like a first row: ElementLineSpacing minus the
                    // scroll offset down, and ElementColumnSpacing inset on both sides. Merge
                    // needs at least two items, so index 0 exists.
                    _itemsTempConverter = playListView.ItemsList;
                    playListView.Controls.Clear();
                    PlayListItem mergeItem = new PlayListItem();
                    int y = playListView.ElementLineSpacing - playListView.VerticalScroll.Value;
                    mergeItem.Location = new Point(playListView.ElementColumnSpacing, y);
                    mergeItem.Width = playListView.Width - playListView.ElementColumnSpacing * 2;
                    mergeItem.VideoOutName = "Merge Video";
                    mergeItem.ConverterTypeId = _itemsTempConverter[0].ConverterTypeId;
                    playListView.Controls.Add(mergeItem);
                    mergeItem.ConvertState = ConvertStates.ALLOWCONVERT;
                }

                // Registration, output path, add, trim, split, edit, merge, apply-to-all and
                // delete are all locked during conversion; only StopConvertAllBtn is shown.
                registToolStripMenuItem.Enabled = Regist_Btn.Enabled = false;

                this.SelPahtBtn.Enabled = false;
                this.StartConverterBtn.Enabled = false;

                this.addFilesToolStripMenuItem.Enabled = this.AddFileBtn.Enabled = false;

                this.trimToolStripMenuItem.Enabled = this.ClipMenuItem.Enabled = this.TrimBtn.Enabled = false;
                this.splitToolStripMenuItem.Enabled = this.SplitMenuItem.Enabled = this.SplitBtn.Enabled = false;

                this.editToolStripMenuItem1.Enabled = this.EditMenuItem.Enabled = this.EditBtn.Enabled = false;
                editToolStripMenuItem.Enabled = false;


                this.mergeFilesCheck.Visible = false;
                applyToAllCheck.Enabled = false;
                deleteAllToolStripMenuItem.Enabled = false;
                deleteToolStripMenuItem.Enabled = false;
                StopConvertAllBtn.Visible = true;
                pliConvert = playListView.SelectedItem;
                playListView.SelectedItem = null;

                // Only visible items are queued. Items hidden because trimming replaced them with
                // sub-items are skipped.
                foreach (PlayListItem item in playListView.ItemsList)
                {
                    if (item.Visible)
                    {
                        item.ConvertState = ConvertStates.ALLOWCONVERT;
                    }
                }


            }
            else
            {

                // After a merged run, the first PlayListItem among the controls (the placeholder)
                // is reset and the saved items are put back as the list's controls.
                if (ConverterManager.IsMergeFiles && _itemsTempConverter != null && _itemsTempConverter.Count > 0)
                {
                    foreach (var item in playListView.Controls)
                    {
                        var pli = item as PlayListItem;
                        if (pli != null)
                        {
                            pli.ConvertState = ConvertStates.DEFAULT;
                            break;
                        }
                    }
                    playListView.Controls.Clear();
                    playListView.Controls.AddRange(_itemsTempConverter.ToArray());
                    _itemsTempConverter = null;
                }

                // Each visible item returns to the default state. An exception from any one item
                // is swallowed so the rest are still reset.
                foreach (PlayListItem item in playListView.ItemsList)
                {
                    if (item.Visible)
                    {
                        try
                        {
                            item.ConvertState = ConvertStates.DEFAULT;
                        }
                        catch
                        {
                        }
                    }
                }
                SelPahtBtn.Enabled = true;
                registToolStripMenuItem.Enabled = Regist_Btn.Enabled = true;
                editToolStripMenuItem.Enabled = true;
                this.mergeFilesCheck.Visible = true;
                addFilesToolStripMenuItem.Enabled = AddFileBtn.Enabled = true;
                StopConvertAllBtn.Visible = false;
                // The saved selection is restored, and the enabled state is recomputed through
                // playListView_ControlChanged with null arguments.
                playListView.SelectedItem = pliConvert;
                this.playListView_ControlChanged(playListView, null);
                // The completion prompt appears only when the manager reports success; Yes opens
                // the output folder.
                if (ConverterManager.IsSuccess)
                {
                    DialogResult result = ShowMessage.MsgBox.Show("Information", "Conversion finished! Open the folder now?", ShowMessage.PicType.error, System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        OpenPathBtn_Click(OpenOutPathBtn, new EventArgs());
                    }
                }
            }
            playListView.Refresh();
        }

        /// <summary>
        /// 根据转换类型获取保存到菜单
        /// </summary>
        public void LastConvertOptionChanged()
        {
            // With apply-to-all checked, the selected item's converter type, frame rate and
            // convert option go to every other item. Each item keeps its own outfile and
            // m_SplitTime. Then the type button shows the selected profile and
            // ConverterManager.LastOptionItem is updated. Nothing happens without a selection.
            if (playListView.SelectedItem != null)
            {
                if (applyToAllCheck.Checked)
                {
                    foreach (PlayListItem item in playListView.ItemsList)
                    {
                        if (item != playListView.SelectedItem)
                        {
                            //添加转换类型
                            item.ConverterTypeId = playListView.SelectedItem.ConverterTypeId;
                            //添加配置
                            StructDLL.ConvertOption convertOption = playListView.SelectedItem.ItemConfigInfo.ConvertOptionInfo;
                            convertOption.outfile = item.ItemConfigInfo.ConvertOptionInfo.outfile;
                            convertOption.m_SplitTime = item.ItemConfigInfo.ConvertOptionInfo.m_SplitTime;
                            item.ItemConfigInfo.FrameRateSelected = playListView.SelectedItem.ItemConfigInfo.FrameRateSelected;
                            item.ItemConfigInfo.ConvertOptionInfo = convertOption;
                        }
                    }
                }
                // ProFileSubRList must contain a profile with the item's type id; Find returns
                // null otherwise. A display name "Clip" with extension "mp4" gives the caption
                // "Clip(*.mp4)".
                ProfileIcon selectProfileicon = ConverterManager.ConvertProFile.ProFileSubRList.Find(profileI => profileI.Id == playListView.SelectedItem.ConverterTypeId);
                ConverterTypeBtn.Caption = selectProfileicon.DisplayName + "(*." + selectProfileicon.ExtName + ")";
                if (ConverterTypeBtn.ShowIcon)
                {
                    // The profile's icon number selects a rectangle cut from ProfileIconsImage; a
                    // null crop leaves the old icon in place.
                    Rectangle rect = ConverterManager.ConvertProFile.ProfileIconsList[selectProfileicon.Icon];
                    Bitmap pitSource = Profile.ImageHelper.GetImageFromImageFile(ConverterManager.ConvertProFile.ProfileIconsImage, rect.X, rect.Y, rect.Width, rect.Height);
                    if (pitSource != null)
                    {
                        ConverterTypeBtn.ButtonIcon = pitSource;
                    }
                }
                ConverterManager.LastOptionItem = playListView.SelectedItem;
                ConverterTypeBtn.Invalidate();
            }
        }

        private void mergeFilesCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Checking merge forces apply-to-all on and locks it, which runs
            // applyToAllCheck_CheckedChanged when it was off. Unchecking merge unlocks
            // apply-to-all but leaves it checked. Both the saved setting and ConverterManager get
            // the new value.
            if (mergeFilesCheck.Checked)
            {
                applyToAllCheck.Checked = true;
            }
            applyToAllCheck.Enabled = !mergeFilesCheck.Checked;
            ProjectInfoManger.SysSetInfo.SysUserSetInfo.IsMergeFiles = mergeFilesCheck.Checked;
            ConverterManager.IsMergeFiles = mergeFilesCheck.Checked;
        }

        private void applyToAllCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The value is written to ConverterManager and to settings, then propagated to all
            // items at once when it is checked.
            ConverterManager.IsApplyToAll = applyToAllCheck.Checked;
            ProjectInfoManger.SysSetInfo.SysUserSetInfo.IsApplyToAll = applyToAllCheck.Checked;
            LastConvertOptionChanged();
        }

        private void StopConvertAllBtn_Click(object sender, EventArgs e)
        {
            // Stopping needs confirmation; it only sets a flag on ConverterManager, and the
            // running conversion reacts to it.
            DialogResult result = ShowMessage.MsgBox.Show("Information", "Are you sure you want to stop all the conversion?", ShowMessage.PicType.error, MessageBoxButtons.OKCancel);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                ConverterManager.FunctionIdens = 1;//停止所有
            }
        }

        /// <summary>
        /// Shortens the displayed path until its measured width plus 20 pixels is less than the
        /// label width. Each pass removes the last five characters, the previous "..." among them,
        /// and appends a new "...". Writing Text raises this handler again; the second pass finds
        /// the text already fits and assigns the same value, which raises no further event.
        /// </summary>
        private void OutPahtTextLab_TextChanged(object sender, EventArgs e)
        {
            string s;
            s = OutPahtTextLab.Text;
            Graphics g = this.CreateGraphics();
            while ((g.MeasureString(s, OutPahtTextLab.Font).Width + 20) >= OutPahtTextLab.Width)
            {
                s = s.Remove(s.Length - 5) + "...";
            }
            g.Dispose();
            OutPahtTextLab.Text = s;
        }

        /// <summary>
        /// 加载完成时，检查注册信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Shown(object sender, EventArgs e)
        {
           
            // Registered users (IsRegist 0) have every registration and purchase control hidden.
            // Unregistered users get the suffixed title and the registration dialog at once.
            if (ProjectInfoManger.SysSetInfo.SysUserSetInfo.IsRegist == 0)//用户是注册用户
            {
                registToolStripMenuItem.Visible = false;
                toolStripSeparator1.Visible = false;
                Regist_Btn.Visible = false;
                Purchase_Btn.Visible = false;
            }
            else//用户未注册
            {
                String str = String.Format("{0} {1} - Unregistered", ProjectInfoManger.ReleaseInfo.CompanyName, ProjectInfoManger.ReleaseInfo.ProductName);
                TitleLab.Text = str;
                registToolStripMenuItem_Click(registToolStripMenuItem, new EventArgs());

                // An unregistered IsRegnow build skips the update check unless the company name
                // matches a fixed name in lower case.
                if (ProjectInfoManger.ReleaseInfo.IsRegnow && ProjectInfoManger.ReleaseInfo.CompanyName.ToLower() != "evretix")
                {
                    return;
                }
            }
            // Registered users always reach the update check here.
            UpdateNew();
        }

        #region Auto Update
        /// <summary>
        /// Starts AutoUpdateStart on a worker thread and a new two-second UI timer that polls
        /// isChecked. isChecked is reset before the thread starts, so an earlier result is never
        /// mistaken for this one.
        /// </summary>
        private void UpdateNew()
        {
            Thread t = new Thread(AutoUpdateStart);
            isChecked = false;
            t.Start();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Tick += new EventHandler(timer_Tick);
            timer.Interval = 2 * 1000;
            timer.Start();
        }
        private void timer_Tick(object sender, EventArgs e)
        {
            // The first tick that sees the check finished stops and disposes its own timer, so
            // each UpdateNew call uses exactly one timer.
            if (isChecked)
            {
                System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
                if (timer != null)
                {
                    timer.Stop();
                    timer.Dispose();
                }
                // When an update exists and its installer is already downloaded with a matching
                // MD5, the installer is launched and no dialog appears. A mismatching file is
                // deleted, ignoring errors, and FrmUpdate is shown in that case and when no file
                // exists.
                if (canUpdate)
                {
                    //检测已下载的文件是否完整的MD5值检测
                    if (File.Exists(ProjectInfoManger.SysSetInfo.SysUserSetInfo.FileDownloadsDir + VideoConVerterApp.Public.AutoUpdate.UpInfo.FilesName))
                    {
                        string md5 = VideoConVerterApp.Public.AutoUpdate.GetMD5(ProjectInfoManger.SysSetInfo.SysUserSetInfo.FileDownloadsDir + VideoConVerterApp.Public.AutoUpdate.UpInfo.FilesName);
                        if (md5 == VideoConVerterApp.Public.AutoUpdate.UpInfo.MD5)
                        {
                            VideoConVerterApp.Public.AutoUpdate.ShellExecute(IntPtr.Zero, "Open", ProjectInfoManger.SysSetInfo.SysUserSetInfo.FileDownloadsDir + VideoConVerterApp.Public.AutoUpdate.UpInfo.FilesName, "nil", "nil", 1);
                            return;
                        }
                        else
                        {
                            try
                            {
                                File.Delete(ProjectInfoManger.SysSetInfo.SysUserSetInfo.FileDownloadsDir + VideoConVerterApp.Public.AutoUpdate.UpInfo.FilesName);
                            }
                            catch
                            {
                            }
                        }
                    }
                    FrmUpdate frmUpdate = new FrmUpdate();
                    frmUpdate.ShowDialog();
                }
                else
                {
                    // Automatic checks stay silent when no update exists. A manual check from the
                    // menu shows the error text, or a no-update message when sError is empty.
                    if (!isAutoUpdate)
                    {
                        ShowMessage.MsgBox.Show("Information", sError == string.Empty ? "No new version available." : sError, ShowMessage.PicType.error, MessageBoxButtons.OK);
                    }
                }
            }
        }
        /// <summary>
        /// 检测更新
        /// </summary>
        private void AutoUpdateStart()
        {
            // Runs on the worker thread. Each failure type becomes a message in sError and
            // canUpdate stays false. isChecked is set in finally, so the polling timer always
            // stops, even after an unexpected exception.
            sError = string.Empty;
            canUpdate = false;


            try
            {
                canUpdate = VideoConVerterApp.Public.AutoUpdate.CheckUpdate();
            }
            catch (System.Net.WebException)//断网
            {
                sError = "network anomaly";
            }
            catch (FileNotFoundException)//找不到更新文件
            {
                sError = "UpdateList.xml FileNotFoundException";
            }
            catch (System.Xml.XmlException)
            {
                sError = "The file \"UpdateList.xml\" anomaly";
            }
            catch (System.Xml.XPath.XPathException)
            {
                sError = "The \"UpdateList.xml\" file content is abnormal";
            }
            catch (Exception)
            {
                sError = "Unknown exception";
            }
            finally
            {
                isChecked = true;
            }
        }
        private void updateProductToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Marks the check as manual so the result is always reported, then starts it.
            isAutoUpdate = false;
            UpdateNew();
        }
        #endregion

        /// <summary>
        /// Written by the update worker thread and read by the UI timer; isChecked tells the timer
        /// that canUpdate and sError are final.
        /// </summary>
        private bool isChecked;
        private bool canUpdate;
        private string sError = string.Empty;

        private bool isAutoUpdate = true;

        /// <summary>
        /// After the base update, a form that has a handle is moved and sized with a direct
        /// SetWindowPos call. Flags start at 20; 2 is added when x and y match the current
        /// location, and 1 when width and height match the current size. A pure move keeps the size
        /// and sends 20 | 1 = 21.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, height, specified);
            if (IsHandleCreated == false)
            {
                // Before the handle exists, only the stored bounds are updated and no native call
                // is made.
                UpdateBounds(x, y, width, height);
                return;
            }
            int flags = 20;
            if (Location.X == x)
            {
                if (Location.Y == y)
                {
                    flags |= 2;
                }
            }
            if ((Width == width) && (Height == height))
            {
                flags |= 1;
            }
            FuncDLL.SetWindowPos(new HandleRef(this, Handle), new HandleRef(null, IntPtr.Zero), x, y, width, height, flags);
        }

        /// <summary>
        /// Length is in UTF-16 bytes, two per ordinary character. A string whose byte count is at
        /// most length is returned whole; otherwise the first length bytes are decoded and "..." is
        /// appended, so "abcdef" (12 bytes) with length 6 gives "abc...". Both callers in this form
        /// pass the string's own byte count and get it back unchanged.
        /// </summary>
        public static string TrimString(string src, int length)
        {
            char[] chrSrc = src.ToCharArray();
            byte[] srcBytes = System.Text.Encoding.Unicode.GetBytes(chrSrc);
            string rs;
            if (System.Text.Encoding.Unicode.GetByteCount(src) <= length)
            {
                rs = System.Text.Encoding.Unicode.GetString(srcBytes);
            }
            else
            {
                rs = System.Text.Encoding.Unicode.GetString(srcBytes, 0, length) + "...";
            }
            return rs;
        }
    }
}
