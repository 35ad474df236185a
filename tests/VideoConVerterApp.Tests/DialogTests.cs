/*
 * Drives the main window's trim, split, edit, settings and options dialogs through their own
 * handlers, as a user would. It checks both the play list items the dialogs change and the files a
 * later conversion writes, as measured by TestApp.Probe. Each test starts from TestApp.Fresh with
 * media that TestApp.Media builds from source and filter descriptions. Open is the common path:
 * the main window's handler runs on the UI thread and stays inside the modal dialog, while the
 * test thread catches the dialog and drives it in a separate step. Convert empties the output
 * folder, converts, and lists the results.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProjectInfoManger;
using VideoConVerterApp.CustContrls;
using Xunit;
using static VideoConVerterApp.StructDLL;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// The editing dialogs, opened from the main window and driven as the user drives them
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Made once, when the class is first used: a 160x120 test pattern with a sine tone, 6, 4
        /// and 2 seconds long; the file names give the item names seen in the asserts.
        /// </summary>
        static readonly string Trim = TestApp.Media("trim.mp4", "testsrc=s=160x120:d=6", "sine=d=6");
        static readonly string Parts = TestApp.Media("parts.mp4", "testsrc=s=160x120:d=4", "sine=d=4");
        static readonly string Clip = TestApp.Media("settings.mp4", "testsrc=s=160x120:d=2", "sine=d=2");

        // Opens a dialog by the main window's handler and drives it in a step of its own (a step inside the answer
        // would block the answers to the message boxes it opens); the driving's exception fails the test
        static void Open(string handler, Action<Form> drive)
        {
            Form form = null;
            Exception error = null;
            // The callback keeps the dialog it is given, which is how the test thread learns that
            // the dialog is open.
            TestApp.Answer(f => (form = f) != null);
            // BeginInvoke runs the handler on the UI thread without blocking the test thread; the
            // handler returns, and opened completes, only when the dialog closes.
            IAsyncResult opened = TestApp.Main.BeginInvoke((Action)(() => TestApp.Call(TestApp.Main, handler, null, EventArgs.Empty)));
            Assert.True(TestApp.WaitFor(() => form != null));
            TestApp.Run(() =>
            {
                try
                {
                    drive(form);
                }
                catch (Exception e)
                {
                    // The dialog is closed on failure so the handler returns and the wait below
                    // ends at once instead of timing out; the kept error fails the test
                    // afterwards.
                    error = e;
                    form.Close();
                }
            });
            // Waits up to 60 seconds for the opening handler to return.
            Assert.True(opened.AsyncWaitHandle.WaitOne(60000), "the dialog did not close");
            Assert.Null(error);
        }

        static T Field<T>(Form f, string name)
        {
            return TestApp.Field<T>(f, name);
        }

        static string[] Visible()
        {
            // Hidden items, such as a trimmed source, are left out; each item reads as its name
            // and total time, e.g. "trim_segment01 2".
            return TestApp.Run(() => TestApp.Main.playListView.ItemsList.Where(i => i.Visible).Select(i => i.VideoOutName + " " + i.GetTotalTime()).ToArray());
        }

        static PlayListItem Item(int i)
        {
            return TestApp.Run(() => TestApp.Main.playListView.ItemsList[i]);
        }

        static string Out(string name)
        {
            return Path.Combine(SysSetInfo.SysUserSetInfo.Options.OutPutPath, name + ".mp4");
        }

        // Converts the list by the Convert button (trial dialog: Free Trial, end message: No); the outputs' names and seconds
        static string[] Convert()
        {
            // Emptied first so that only this conversion's files are listed.
            string dir = SysSetInfo.SysUserSetInfo.Options.OutPutPath;
            foreach (string file in Directory.GetFiles(dir))
            {
                File.Delete(file);
            }
            TestApp.Convert();
            // Cleared so the wait sees the message that ends this conversion, which the queued
            // NoBtn reply answers.
            TestApp.LastMessage = null;
            TestApp.Reply("NoBtn");
            Assert.True(TestApp.WaitFor(() => TestApp.LastMessage != null, 300));
            // Sorted by name; each probed duration is parsed with the invariant culture and
            // rounded to whole seconds, e.g. 2.02 gives 2.
            return Directory.GetFiles(dir).OrderBy(f => f).Select(f => Path.GetFileNameWithoutExtension(f) + " " + Math.Round(double.Parse(TestApp.Probe(f, "format=duration"), CultureInfo.InvariantCulture))).ToArray();
        }

        // A marker dragged dx pixels along the bar
        static void Drag(Form f, string marker, int dx)
        {
            // Press and release always go to MoveEndTimeBtn's handlers; only the move goes to the
            // named marker's handler, at dx from a press at 0.
            TestApp.Call(f, "MoveEndTimeBtn_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            TestApp.Call(f, marker + "_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, dx, 0, 0));
            TestApp.Call(f, "MoveEndTimeBtn_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, dx, 0, 0));
        }

        [Fact]
        public void TrimKeepsClipsAsSubItemsOrMergesThemAndConvertsOnlyTheirSpans()
        {
            TestApp.Fresh(Trim);
            Open("TrimBtn_Click", f =>
            {
                // clip 1: start at the playing position, end dragged half the bar back: 1-3 s
                PlayProgressBar bar = Field<PlayProgressBar>(f, "play_Bar");
                bar.Value = 1;
                TestApp.Click(f, "SetStartTimeByPlayBtn");
                // The end starts at the 6 s media end, and moving it back by half the bar's width
                // takes it to 3.
                Drag(f, "MoveEndTimeBtn", -bar.ProgressWidth / 2);
                // clip 2: start two seconds up: 2-6 s; clip 3 added and deleted; clip 1 played
                TestApp.Click(f, "AddClipBtn");
                // Each up press adds a second to the new clip's start, taking it from 0 to 2, and
                // OK applies it.
                TestApp.Click(f, "SetStartTimeUpBtn");
                TestApp.Click(f, "SetStartTimeUpBtn");
                TestApp.Click(f, "SetStartTimeOkBtn");
                TestApp.Click(f, "AddClipBtn");
                TestApp.Click(f, "DelClipBtn");
                TestApp.Click(f, "PlayClipBtn");
                // Unchecked, the clips stay separate items named after the source with _segment01
                // and _segment02; the clip that was added and then deleted leaves no item.
                Field<CheckBox>(f, "mergeFilesCheck").Checked = false;
                TestApp.Click(f, "OkBtn");
            });
            Assert.Equal(new[] { "trim_segment01 2", "trim_segment02 4" }, Visible());
            // Only each clip's span is written: 1-3 s gives 2 s and 2-6 s gives 4 s.
            Assert.Equal(new[] { "trim_segment01 2", "trim_segment02 4" }, Convert());

            Open("TrimBtn_Click", f =>
            {
                // Checked, the two clips become one item named after the source, 2 s + 4 s = 6 s,
                // and one output file.
                Field<CheckBox>(f, "mergeFilesCheck").Checked = true;
                TestApp.Click(f, "OkBtn");
            });
            Assert.Equal(new[] { "trim 6" }, Visible());
            Assert.Equal(new[] { "trim 6" }, Convert());
        }

        [Fact]
        public void DeletingASegmentMovedAboveItsHiddenSourceSelectsTheSegmentBefore()
        {
            // Trim with the default clip plus one added clip gives two segments, each the whole 6
            // s file, after the hidden source.
            TestApp.Fresh(Clip, Trim);
            Open("TrimBtn_Click", f =>
            {
                TestApp.Click(f, "AddClipBtn");
                Field<CheckBox>(f, "mergeFilesCheck").Checked = false;
                TestApp.Click(f, "OkBtn");
            });
            // settings, trim (hidden), its two segments; the segments moved up above trim, the second deleted
            PlayListItem[] items = TestApp.Run(() => TestApp.Main.playListView.ItemsList.ToArray());
            // items keeps the order from before the moves, so items[2] and items[3] still name the
            // two segments. The moves give settings, segment01, segment02, trim, and the delete
            // removes segment02.
            TestApp.Run(() => TestApp.Click(items[2], "MoveUpBtn"));
            TestApp.Run(() => TestApp.Click(items[3], "MoveUpBtn"));
            TestApp.Run(() => TestApp.Click(items[3], "DeleteBtn"), 10);
            Assert.Equal(new[] { "settings 2", "trim_segment01 6" }, Visible());
            // Selection goes to the segment before the deleted one, not to the hidden source below
            // it.
            Assert.Same(items[2], TestApp.Run(() => TestApp.Main.playListView.SelectedItem));
        }

        [Fact]
        public void TrimRefusesAStartAfterTheEndAndTimesOutsideTheMedia()
        {
            TestApp.Fresh(Trim);
            string[] seen = new string[4];
            Open("TrimBtn_Click", f =>
            {
                TrimForm t = (TrimForm)f;
                TrimItem clip = t.TrimItemsListView.SelectedItem;
                // the up and down buttons stop a second short of the other end, and at the media's ends
                t.StartTimeForSetTemp = 5;
                TestApp.Click(f, "SetStartTimeUpBtn");
                TestApp.Click(f, "SetEndTimeUpBtn");
                seen[0] = t.StartTimeForSetTemp + "-" + t.EndTimeForSetTemp;
                t.StartTimeForSetTemp = 0;
                t.EndTimeForSetTemp = 1;
                // Start down at 0 and end down at 1 are both refused, giving 0-1.
                TestApp.Click(f, "SetStartTimeDownBtn");
                TestApp.Click(f, "SetEndTimeDownBtn");
                seen[1] = t.StartTimeForSetTemp + "-" + t.EndTimeForSetTemp;
                // 1-3 s by the playing position, then a start at 4 s: refused
                PlayProgressBar bar = Field<PlayProgressBar>(f, "play_Bar");
                bar.Value = 1;
                TestApp.Click(f, "SetStartTimeByPlayBtn");
                bar.Value = 3;
                TestApp.Click(f, "SetEndTimeByPlayBtn");
                bar.Value = 4;
                // A start of 4 after the 3 s end is refused, leaving 1-3.
                TestApp.Click(f, "SetStartTimeByPlayBtn");
                seen[2] = clip.StartTime + "-" + clip.EndTime;
                // the end dragged past the media's end stops there
                Drag(f, "MoveEndTimeBtn", bar.ProgressWidth);
                seen[3] = clip.StartTime + "-" + clip.EndTime;
                TestApp.Click(f, "ExitBtn");
            });
            Assert.Equal(new[] { "5-6", "0-1", "1-3", "1-6" }, seen);
        }

        [Fact]
        public void SplitByTimeAndByNumberSetsTheItemsAndTheConversionWritesThePieces()
        {
            // long.mp4 is 64 s at 5 frames a second; parts.mp4 is 4 s.
            TestApp.Fresh(TestApp.Media("long.mp4", "testsrc=s=160x120:r=5:d=64", "sine=d=64"), Parts);
            Open("SplitBtn_Click", f =>
            {
                ImagePreviewList pre = Field<ImagePreviewList>(f, "ImgPreList");
                // The split controls act on the item selected in the preview list: item 0 gets
                // time 1 and item 1 gets 2 parts.
                pre.SelectedIndex = 0;
                Field<RadioButton>(f, "splitByTimeRadio").Checked = true;
                Field<TextBox>(f, "splitByTimeText").Text = "1";
                pre.SelectedIndex = 1;
                Field<TextBox>(f, "splitByNumText").Text = "2";
                TestApp.Click(f, "OkBtn");
            });
            // Each item keeps one kind of split and 0 for the other: long has SplitByTime 1, and
            // parts has SplitByNumber 2.
            Assert.Equal("1 0, 0 2", TestApp.Run(() => string.Join(", ", TestApp.Main.playListView.ItemsList.Select(i => i.SplitByTime + " " + i.SplitByNumber))));
            // Time 1 cuts the 64 s file into pieces of 60 s and 4 s; number 2 cuts the 4 s file
            // into two 2 s pieces; pieces are numbered from _1.
            Assert.Equal(new[] { "long_1 60", "long_2 4", "parts_1 2", "parts_2 2" }, Convert());
        }

        [Fact]
        public void SplitRefusesANonNumberMorePartsThanSecondsAndATimeOverTheLength()
        {
            TestApp.Fresh(Parts);
            string[] seen = null;
            Open("SplitBtn_Click", f =>
            {
                TextBox num = Field<TextBox>(f, "splitByNumText");
                TextBox time = Field<TextBox>(f, "splitByTimeText");
                // The non-number "a", and 5 parts for a 4 s clip, are each cleared from the box.
                num.Text = "a";
                string a = num.Text;
                num.Text = "5";
                string five = num.Text;
                Field<RadioButton>(f, "splitByTimeRadio").Checked = true;
                TestApp.LastMessage = null;
                // The reply is queued before the time is typed, so the message box that this
                // change opens gets answered.
                TestApp.Reply("OkBtn");
                // A split time of 1, which gave 60 s pieces above, exceeds the 4 s clip and is
                // cleared after the message.
                time.Text = "1";
                seen = new[] { a, five, time.Text, TestApp.LastMessage };
                TestApp.Click(f, "ExitBtn");
            });
            Assert.Equal(new[] { "", "", "" }, seen.Take(3));
            Assert.StartsWith("The durations should not be more", seen[3]);
        }

        [Fact]
        public void EditStoresCropAspectPictureEffectRotationAndFlipAndTheOutputShowsThem()
        {
            // bars is a 320x240 pattern; halves is a red 160x120 frame whose left 80 columns are
            // filled blue.
            TestApp.Fresh(TestApp.Media("bars.mp4", "testsrc=s=320x240:d=2", "sine=d=2"),
                TestApp.Media("halves.mp4", "color=c=red:s=160x120:d=2,drawbox=w=80:h=120:c=blue:t=fill", "sine=d=2"));
            Open("EditBtn_Click", f =>
            {
                // bars: 40, 40, 20, 20 cut off, shown 4:3, brighter, more contrast, less saturation, gray
                ImagePreviewList pre = Field<ImagePreviewList>(f, "ImgPreList");
                pre.SelectedIndex = 0;
                // Cutting 40 from the left and right and 20 from the top and bottom gives a crop
                // at 40, 20 that is 320 - 80 = 240 wide and 240 - 40 = 200 high.
                Field<NumericUpDown>(f, "LeftNum").Value = 40;
                Field<NumericUpDown>(f, "RightNum").Value = 40;
                Field<NumericUpDown>(f, "TopNum").Value = 20;
                Field<NumericUpDown>(f, "BottomNum").Value = 20;
                Field<ComboBox>(f, "ViewTypesBox").SelectedValue = (int)ViewTypes._4__3;
                // The tracks' values of 300, 250 and 100 are stored as 100, 50 and -100, each 200
                // less.
                Field<PlayProgressBar>(f, "EffectBright_Track").Value = 300;
                Field<PlayProgressBar>(f, "EffectContrast_Track").Value = 250;
                Field<PlayProgressBar>(f, "EffectSaturation_Track").Value = 100;
                Field<ComboBox>(f, "EffectBox").SelectedValue = (int)Effects.Gray;
                // halves: emboss, old film, reset; rotated right and flipped upside down
                pre.SelectedIndex = 1;
                Field<ComboBox>(f, "EffectBox").SelectedValue = (int)Effects.Emboss;
                Field<ComboBox>(f, "EffectBox").SelectedValue = (int)Effects.Old_film;
                // Reset drops the chosen effect back to No_Effect.
                TestApp.Click(f, "EffectResetBtn");
                // A clockwise turn is stored as ROTATE_ANGLE_270, and the vertical flip as
                // RotateFlip_Y 1.
                TestApp.Click(f, "ClockwiseVideoBtn");
                TestApp.Click(f, "VerticalVideoBtn");
                TestApp.Click(f, "OkBtn");
            });
            MediaItem bars = Item(0).ItemConfigInfo.MediaItemInfo, halves = Item(1).ItemConfigInfo.MediaItemInfo;
            Assert.Equal("40 20 240 200 _4__3 100 50 -100 Gray", string.Join(" ", bars.CropX, bars.CropY, bars.CropW, bars.CropH, bars.ViewType, bars.Brightness, bars.Contrast, bars.Satruation, bars.EffectID));
            Assert.Equal("No_Effect ROTATE_ANGLE_270 0 1", string.Join(" ", halves.EffectID, halves.RotateAngle, halves.RotateFlip_X, halves.RotateFlip_Y));
            Convert();
            // The 240x200 crop shown at 4:3 comes out 240x180.
            Assert.Equal("240,180", TestApp.Probe(Out("bars"), "stream=width,height"));
            string[] shown = TestApp.Run(() => TestApp.Field<Label>(TestApp.Main.playListView.ItemsList[1], "ViewSizeLab").Text).Split('*');
            // The label shows width*height before turning, so the turned output swaps the two.
            Assert.Equal(shown[1] + "," + shown[0], TestApp.Probe(Out("halves"), "stream=width,height"));
            // Gray leaves an average saturation of 0 in the top-left quarter.
            Assert.Equal("0", TestApp.Probe(Out("bars"), "frame_tags=lavfi.signalstats.SATAVG", "crop=iw/2:ih/2:0:0,signalstats"));
            // blue on the left, turned right, is on top; flipped, red is (V over U)
            string[] top = TestApp.Probe(Out("halves"), "frame_tags=lavfi.signalstats.UAVG,lavfi.signalstats.VAVG", "crop=iw/2:ih/4:0:0,signalstats").Split(',');
            // In YUV, red raises V and blue raises U, so V over U by more than 100 in the top
            // strip means red is on top.
            Assert.True(double.Parse(top[1], CultureInfo.InvariantCulture) > double.Parse(top[0], CultureInfo.InvariantCulture) + 100, string.Join(",", top));
        }

        /// <summary>
        /// The order matches the values given to Pick: resolution, frame rate, video encoder, video
        /// bitrate, sample rate, channels.
        /// </summary>
        static readonly string[] Combos = { "Resolution_SuiCom", "FrameRate_SuiCom", "VideoEncoder_SuiCom", "VideoBitrate_SuiCom", "SampleRate_SuiCom", "AudioChannel_SuiCom" };

        static void Pick(Form f, params string[] values)
        {
            for (int i = 0; i < Combos.Length; i++)
            {
                // Values are matched by position, so Pick needs at least six.
                Field<ComboBox>(f, Combos[i]).SelectedValue = values[i];
            }
        }

        [Fact]
        public void SettingsChangeTheItemsConvertOptionAndDefaultRestoresTheProfilesValues()
        {
            TestApp.Fresh(Clip);
            string defaults = null;
            Open("OptionBtn_Click", f =>
            {
                Pick(f, "1280x720", "30", "mpeg4", "512", "48000", "1");
                // Default overrides the six picks just made with the profile's values.
                TestApp.Click(f, "Default_Btn");
                defaults = string.Join(" ", Combos.Select(c => Field<ComboBox>(f, c).SelectedValue));
                Pick(f, "640x480", "25", "mpeg4", "768", "22050", "1");
                TestApp.Click(f, "SetOk_Btn");
            });
            Assert.Equal("Smart-Fit 29.97 libx264 1500 44100 2", defaults);
            ConvertOption o = Item(0).ItemConfigInfo.ConvertOptionInfo;
            // 25 fps is stored as frame_den 25 over frame_num 1.
            Assert.Equal("640 480 25/1 mpeg4 768 22050 1", string.Join(" ", o.Width, o.Height, o.frame_den + "/" + o.frame_num, o.vcodec, o.video_bitrate, o.audio_sample_rate, o.audio_channels));
            Convert();
            // One probe line per stream: the video as chosen, and the audio as AAC at 22050 Hz
            // mono.
            Assert.Equal("mpeg4,640,480,25/1\naac,22050,1,0/0", TestApp.Probe(Out("settings"), "stream=codec_name,width,height,r_frame_rate,sample_rate,channels"));
        }

        [Fact]
        public void ACustomSizeOutsideTheProfilesLimitsOrNotAMultipleOf4ShowsTheResolutionMessage()
        {
            TestApp.Fresh(Clip);
            string[] seen = new string[5];
            Open("OptionBtn_Click", f =>
            {
                Field<ComboBox>(f, "Resolution_SuiCom").SelectedValue = "Custom";
                TestApp.Call(f, "pic_Resolution_lock_Click", null, null);
                // 124 is under 128, 322 is not a multiple of 4, 1924 is over 1920 and 92 is under
                // 96; only 352x288 passes, and that last OK stores it.
                string[] sizes = { "124x96", "322x240", "1924x240", "320x92", "352x288" };
                for (int i = 0; i < sizes.Length; i++)
                {
                    Field<TextBox>(f, "txt_Resolution_x").Text = sizes[i].Split('x')[0];
                    Field<TextBox>(f, "txt_Resolution_y").Text = sizes[i].Split('x')[1];
                    TestApp.LastMessage = null;
                    TestApp.Reply("OkBtn");
                    TestApp.Click(f, "SetOk_Btn");
                    // Null when OK gave no message.
                    seen[i] = TestApp.LastMessage;
                }
            });
            string message = "Please input an appropriate resolution (Both values must be multiples of 4 and range from 128x96 to 1920x1080)";
            Assert.Equal(new[] { message, message, message, message, null }, seen);
            ConvertOption o = Item(0).ItemConfigInfo.ConvertOptionInfo;
            Assert.Equal("352x288", o.Width + "x" + o.Height);
        }

        [Fact]
        public void OptionsApplyAChangedSkinAloneToTheMainWindowAndItsCaptionsToTheNextDialog()
        {
            // a second skin: the default one with a red main window picture and each ShowCaption before the other settings
            string skins = Path.Combine(Application.StartupPath, "skins"), t = Directory.CreateDirectory(Path.Combine(skins, "t")).FullName;
            foreach (string file in Directory.GetFiles(Path.Combine(skins, "default")))
            {
                string copy = Path.Combine(t, Path.GetFileName(file));
                File.Copy(file, copy, true);
                if (copy.EndsWith(".xml"))
                {
                    // $1$3$2 moves each control's ShowCaption True to right after its opening C
                    // tag, ahead of the settings that came before it.
                    File.WriteAllText(copy, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(copy), "(<C Name=\"[^\"]*\">)(.*?)(<P Name=\"ShowCaption\">True</P>)", "$1$3$2"));
                }
            }
            using (Bitmap red = new Bitmap(Image.FromFile(Path.Combine(t, "MainForm.png"))))
            {
                using (Graphics g = Graphics.FromImage(red))
                    g.Clear(Color.Red);
                red.Save(Path.Combine(t, "MainForm.png"));
            }
            PictureBox main = TestApp.Run(() => TestApp.Field<PictureBox>(TestApp.Main, "MainImage"));
            UserSetInfo info = SysSetInfo.SysUserSetInfo;
            string[] old = info.SkinArr;
            // Both skins are offered for the test; the skin list, the skin choice and the folder
            // are restored in finally.
            info.SkinArr = info.SkinArrCaption = new[] { "default", "t" };
            try
            {
                // Each pass reads the OK button's ShowCaption as built under the skin in use,
                // picks the next skin, and checks whether the main window's pixel at 400,200 is
                // red: it is expected red after t and not after default.
                string[] seen = new[] { "t", "default" }.Select(skin =>
                {
                    string caption = null;
                    Open("optionsToolStripMenuItem_Click", f =>
                    {
                        caption = skin + " " + Field<XuImageButton>(f, "OkBtn").ShowCaption;
                        Field<ComboBox>(f, "Skin_Com").SelectedItem = skin;
                        TestApp.Click(f, "OkBtn");
                    });
                    return caption + " " + TestApp.Run(() => ((Bitmap)main.Image).GetPixel(400, 200).ToArgb() == Color.Red.ToArgb());
                }).ToArray();
                Assert.Equal(new[] { "t True True", "default True False" }, seen);
            }
            finally
            {
                info.SkinArr = info.SkinArrCaption = old;
                info.Options.SkinStr = "default";
                Directory.Delete(t, true);
            }
        }

        [Fact]
        public void OptionsSaveTheSnapshotFolderAndFormatAndTheNextSnapshotUsesThem()
        {
            TestApp.Fresh(Clip);
            OptionsInfo options = SysSetInfo.SysUserSetInfo.Options;
            string old = options.SnapShotDir, format = options.PicFormat, lists = null;
            // A folder beside the generated clip, made before the dialog so Options can take it.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(Clip), "snaps")).FullName;
            try
            {
                Open("optionsToolStripMenuItem_Click", f =>
                {
                    // The lists start on the current skin and language, default and en_us.
                    lists = Field<ComboBox>(f, "Skin_Com").Text + " " + Field<ComboBox>(f, "Lang_Com").Text;
                    // the folder as Browse sets it
                    Field<TextBox>(f, "PicPathTextBox").Text = dir;
                    Field<ComboBox>(f, "Format_Com").SelectedItem = "png";
                    TestApp.Click(f, "OkBtn");
                });
                Assert.Equal("default en_us", lists);
                string saved = File.ReadAllText(SysSetInfo.SysUserSetInfo.SetInfoFileDir + "SetInfo.xml");
                // The file already holds the new values once OK returns, so OK saves the settings.
                Assert.Contains("<SnapShotDir>" + dir + "</SnapShotDir>", saved);
                Assert.Contains("<PicFormat>png</PicFormat>", saved);
                TestApp.Run(() =>
                {
                    // Playback starts so Capture has a frame, and the player is stopped
                    // afterwards.
                    TestApp.Call(TestApp.Main, "StartPlay");
                    TestApp.Click(TestApp.Main, "CaptureBtn");
                    VideoPlay.VideoPlayer.StopPlay();
                });
                // The first snapshot in the new folder is named 00000 and has the chosen png
                // extension.
                Assert.True(File.Exists(Path.Combine(dir, "00000.png")));
            }
            finally
            {
                // Restored so later tests use the old folder and format.
                options.SnapShotDir = old;
                options.PicFormat = format;
            }
        }
    }
}
