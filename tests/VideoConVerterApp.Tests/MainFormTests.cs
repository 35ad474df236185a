/*
 * Tests of the main window that drive its handlers and controls the way a user would: dropping
 * files, clicking list items, picking formats in the profile popup, previewing, and converting.
 * Each test then checks the resulting list items, labels, settings and output files. Every test
 * here calls TestApp.Fresh, so they all share one running main window and the global settings in
 * SysSetInfo. Media inputs come from TestApp.Media with filter descriptions, and the expected
 * texts follow from them, such as "00:00:03" and "320*240" from d=3 and s=320x240. Private
 * controls and handlers are reached by name through TestApp.Field, Click and Call, so renaming any
 * of them in the form breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProFile.Controls;
using ProjectInfoManger;
using VideoConVerterApp.Convercer;
using VideoConVerterApp.CustContrls;
using Xunit;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// The main window's jobs, done through its handlers as a user does them
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Every access calls TestApp.Media again with the same name and filters; the durations and
        /// sizes asserted below are derived from these filter arguments.
        /// </summary>
        static string Clip { get { return TestApp.Media("clip1.mp4", "testsrc=s=320x240:d=3", "sine=d=3"); } }
        static string Song { get { return TestApp.Media("song.mp3", "sine=d=2"); } }
        static MainForm Main { get { return TestApp.Main; } }

        /// <summary>
        /// ToList takes a copy, so later asserts compare against a fixed order rather than the live
        /// collection, which the next step may change.
        /// </summary>
        static List<PlayListItem> Items()
        {
            return TestApp.Run(() => Main.playListView.ItemsList.ToList());
        }

        // a real mouse click on a control of owner
        static void ClickOn(object owner, string control, int x = 3, int y = 3)
        {
            // The default point (3, 3) lies just inside the control's top-left corner, so the
            // click lands on that control and not on its parent.
            ControlsTests.Click(TestApp.Field<Control>(owner, control), x, y);
        }

        static string Probe(string file)
        {
            // The requested format and stream entries come back on several lines; joining them
            // with spaces lets one StartsWith or Contains match the whole result.
            return TestApp.Probe(file, "format=format_name,duration:stream=codec_name,width,height").Replace("\n", " ");
        }

        [Fact]
        public void DroppedFilesShowThumbnailTimeSizeAndAudioStreamsAndANonMediaFileIsRefused()
        {
            // The file has a media extension but plain text inside, so only reading its content
            // can reject it.
            string bad = Path.Combine(Path.GetDirectoryName(Clip), "bad.mp4");
            File.WriteAllText(bad, "not media");
            TestApp.Fresh();
            // The OK answer is queued before the drop because the refusal message for bad.mp4
            // appears while the files are being added.
            TestApp.Reply("OkBtn");
            TestApp.Drop(Clip, bad, Song);
            List<PlayListItem> items = Items();
            Assert.StartsWith("File add fail", TestApp.LastMessage);
            // The audio menu lists "mute" first, then each stream. The song item also shows
            // 320*240, so the size label does not come from the audio file itself.
            Assert.Equal(new[] { "clip1 00:00:03 320*240 mute/aac und", "song 00:00:02 320*240 mp3" }, TestApp.Run(() => items.Select(i =>
                i.VideoOutName + " " + TestApp.Field<Label>(i, "FileTimeLab").Text + " " + TestApp.Field<Label>(i, "ViewSizeLab").Text + " " +
                string.Join("/", TestApp.Field<ContextMenuStrip>(i, "cmsAudioStreamSelect").Items.Cast<ToolStripItem>().Select(t => t.Text))).ToList()));
            // 160x120 is exactly half of the clip's 320x240.
            Assert.Equal(new Size(160, 120), TestApp.Run(() => TestApp.Field<PictureBox>(items[0], "ThumbnailPic").Image.Size));
            // Assert.Same checks the reference: audio-only items share the list's single audio
            // thumbnail rather than a copy.
            Assert.Same(Main.playListView.ListItemsThumbnailAudio, TestApp.Run(() => TestApp.Field<PictureBox>(items[1], "ThumbnailPic").Image));
            Assert.False(TestApp.Run(() => Application.OpenForms.OfType<FrmProcess>().Any()));
        }

        [Fact]
        public void ListItemsAreSelectedByAClickAnywhereMovedRenamedMutedAndDeleted()
        {
            // Song is added twice so there is a third item to delete without touching the first
            // two.
            List<PlayListItem> items = TestApp.Fresh(Clip, Song, Song);
            ClickOn(items[0], "FileTimeLab");
            // The item must become selected and must also release the mouse capture taken by the
            // label click.
            Assert.True(TestApp.WaitFor(() => Main.playListView.SelectedItem == items[0] && !items[0].Capture));
            ClickOn(items[1], "MainImage");
            Assert.True(TestApp.WaitFor(() => Main.playListView.SelectedItem == items[1]));
            // Moving the first item down swaps positions 0 and 1; moving the same item up
            // afterwards restores the original order.
            TestApp.Run(() => TestApp.Click(items[0], "MoveDownBtn"));
            Assert.Equal(new[] { items[1], items[0], items[2] }, Items());
            TestApp.Run(() => TestApp.Click(items[0], "MoveUpBtn"));
            Assert.Equal(items, Items());

            TextBox name = TestApp.Field<TextBox>(items[0], "OutNameText");
            ClickOn(items[0], "OutNameLab");
            Assert.True(TestApp.WaitFor(() => name.Visible && name.Focused));
            TestApp.Reply("OkBtn");
            // The ':' in "a:b" is refused with a message, and the box falls back to the previous
            // name "clip1".
            TestApp.Run(() => name.Text = "a:b");
            Assert.Equal("Illegal filename. clip1", TestApp.LastMessage + " " + TestApp.Run(() => name.Text));
            TestApp.Run(() =>
            {
                name.Text = "renamed";
                // The KeyDown handler is called directly with Return, which commits the typed name
                // and hides the box.
                TestApp.Call(items[0], "OutNameText_KeyDown", name, new KeyEventArgs(Keys.Return));
            });
            Assert.True(TestApp.WaitFor(() => !name.Visible && items[0].VideoOutName == "renamed"));

            // Entry 0 is "mute", the first text in the menu seen in the drop test. It sets
            // AudioDisable to 1 and changes the button caption to match.
            TestApp.Run(() => TestApp.Field<ContextMenuStrip>(items[0], "cmsAudioStreamSelect").Items[0].PerformClick());
            Assert.Equal("1 mute", TestApp.Run(() => items[0].ItemConfigInfo.MediaItemInfo.AudioDisable + " " + TestApp.Field<XuImageButton>(items[0], "AudioStreamBtn").Caption));
            TestApp.Run(() => TestApp.Click(items[2], "DeleteBtn"));
            Assert.Equal(new[] { items[0], items[1] }, Items());
            // Deleting everything returns the window to its empty state: Start disabled and the
            // tutorial picture shown again.
            TestApp.Run(() => TestApp.Field<ToolStripMenuItem>(Main, "deleteAllToolStripMenuItem").PerformClick());
            Assert.Empty(Items());
            Assert.Equal("False True", TestApp.Run(() => TestApp.Field<XuImageButton>(Main, "StartConverterBtn").Enabled + " " + TestApp.Field<PictureBox>(Main, "TutorialImg").Visible));
        }

        [Fact]
        public void FormatPopupSetsTheProfileAppliesToAllAndCustomizeChangesItsMenus()
        {
            List<PlayListItem> items = TestApp.Fresh(Clip, Song);
            // The popup is one shared form; the test reads its state across several openings.
            ProfilesForm popup = ConverterManager.ConvertProFile.Profilesform;
            TestApp.Run(() => Main.playListView.SelectedItem = items[0]);
            // The item's icon is kept here to prove later that choosing a profile replaces it.
            Image icon = TestApp.Run(() => TestApp.Field<XuImageButton>(items[0], "ConvertTypeBtn").MouNormal);
            ClickOn(Main, "ConverterTypeBtn");
            Assert.True(TestApp.WaitFor(() => popup.Visible && ConverterManager.ConvertProFile.control == items[0]));
            // The click at (200, 45) is expected to choose profile 2, the AVI entry, as the next
            // asserts show.
            ControlsTests.Click(popup, 200, 45);
            Assert.True(TestApp.WaitFor(() => items[0].ConverterTypeId == 2));
            // The chosen profile also becomes the first entry of the recent list in the user
            // settings.
            Assert.Equal("avi .avi AVI Video (MPEG-4/MP3)(*.avi) 2", TestApp.Run(() => items[0].ItemConfigInfo.ConvertOptionInfo.format + " " +
                items[0].ItemConfigInfo.ConvertOptionInfo.outfile + " " + TestApp.Field<XuImageButton>(Main, "ConverterTypeBtn").Caption + " " + SysSetInfo.SysUserSetInfo.RecentList[0]));
            Assert.NotSame(icon, TestApp.Run(() => TestApp.Field<XuImageButton>(items[0], "ConvertTypeBtn").MouNormal));

            // the item's own button; the audio menu, then its first profile (MP3)
            ClickOn(items[1], "ConvertTypeBtn");
            Assert.True(TestApp.WaitFor(() => popup.Visible && Main.playListView.SelectedItem == items[1]));
            // OnMouseMove is called directly at (50, 75) instead of moving the real pointer, and
            // it opens the audio submenu before the click.
            TestApp.Run(() => TestApp.Call(popup, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 50, 75, 0)));
            ControlsTests.Click(popup, 200, 15);
            // Profile 4 is audio-only, so choosing it also sets video_disable to 1 on the item.
            Assert.True(TestApp.WaitFor(() => items[1].ConverterTypeId == 4 && items[1].ItemConfigInfo.ConvertOptionInfo.video_disable == 1));

            // Checking apply-to-all copies the selected item's profile 4 onto item 0 as well.
            TestApp.Run(() => TestApp.Field<NewCheckButton>(Main, "applyToAllCheck").Checked = true);
            Assert.Equal(new[] { 4, 4 }, TestApp.Run(() => items.Select(i => i.ConverterTypeId).ToList()));

            // Customize, from the popup: WMV (3) taken off the menus
            TestApp.Answer(f =>
            {
                Customize c = f as Customize;
                // Returning false leaves any other form to its normal course; only Customize is
                // handled here.
                if (c == null)
                {
                    return false;
                }
                // WMV is searched for among the second-level nodes by the Id in its Tag; First
                // throws if no node has Id 3.
                TreeNode wmv = c.treeView1.Nodes.Cast<TreeNode>().SelectMany(m => m.Nodes.Cast<TreeNode>()).First(n => ((ProfilesForm.ProfileIcon)n.Tag).Id == 3);
                wmv.Checked = false;
                // The state image is reset together with Checked, and CheckNodes then runs on that
                // node.
                wmv.StateImageIndex = 0;
                c.CheckNodes(wmv);
                return TestApp.Click(c, "OkBtn");
            });
            TestApp.Run(() => TestApp.Click(popup, "CustBtn"));
            // The ids are sorted before comparing because only the remaining set matters, not the
            // menu order.
            Assert.Equal(new[] { 1, 2, 4, 5 }, popup.Subs.Select(p => p.Id).OrderBy(i => i));
        }

        [Fact]
        public void PreviewPlaysPausesSeeksLoopsCapturesTheFrameAndStops()
        {
            TestApp.Fresh(Clip);
            // With png chosen, the snapshot's extension must be .png.
            SysSetInfo.SysUserSetInfo.Options.PicFormat = "png";
            string dir = SysSetInfo.SysUserSetInfo.Options.SnapShotDir;
            PlayProgressBar bar = TestApp.Field<PlayProgressBar>(Main, "play_Bar");
            Label time = TestApp.Field<Label>(Main, "PlayerTimeLab");
            List<int> values = new List<int>();
            // Every bar value is logged so the reset to 0 at the end of the clip can be found
            // afterwards.
            TestApp.Run(() => bar.ValueChanged += (s, e) => values.Add(bar.Value));

            TestApp.Run(() => TestApp.Click(Main, "PlayBtn"));
            Assert.True(TestApp.WaitFor(() => time.Text == "00:00:01/00:00:03"));
            // PlayBtn toggles: the second click pauses and the third resumes.
            TestApp.Run(() => TestApp.Click(Main, "PlayBtn"));
            Assert.Equal(VideoPlay.PlayerState.IsPausing, VideoPlay.VideoPlayer.PlayState);
            TestApp.Run(() => TestApp.Click(Main, "PlayBtn"));
            Assert.Equal(VideoPlay.PlayerState.IsPlaying, VideoPlay.VideoPlayer.PlayState);
            // The click lands at 5/6 of the track: 5/6 of 3 s is 2.5 s, which the label shows as
            // 00:00:02.
            ControlsTests.Click(bar, bar.ElementOffset_X + bar.ProgressWidth * 5 / 6, 5);
            Assert.True(TestApp.WaitFor(() => time.Text == "00:00:02/00:00:03"));

            // Listing the folder first lets the new snapshot be found as the single added file.
            string[] before = Directory.GetFiles(dir);
            TestApp.Run(() => TestApp.Click(Main, "CaptureBtn"));
            Assert.True(TestApp.WaitFor(() => Directory.GetFiles(dir).Length > before.Length));
            string shot = Directory.GetFiles(dir).Except(before).Single();
            Assert.Matches(@"^\d{5}\.png$", Path.GetFileName(shot));
            using (Image frame = Image.FromFile(shot))
            {
                // The snapshot is the full 320x240 frame, not the 160x120 thumbnail.
                Assert.Equal(new Size(320, 240), frame.Size);
            }

            // at the end the bar goes back to 0 (and the preview plays again)
            Assert.True(TestApp.WaitFor(() => string.Join(",", values).Contains("2,0") || string.Join(",", values).Contains("3,0")));
            TestApp.Run(() => TestApp.Click(Main, "StopBtn"));
            // Stop clears both times in the label and returns the player to the Default state.
            Assert.Equal("00:00:00/00:00:00 Default", time.Text + " " + VideoPlay.VideoPlayer.PlayState);
        }

        [Fact]
        public void ConvertAllGivesEachFileInItsFormatWithTheTrialWatermarkAndMergeGivesOneFile()
        {
            // A uniform gray picture makes any watermark pixels stand out against the value 128.
            string gray = TestApp.Media("gray.mp4", "color=c=gray:s=320x240:d=2", "sine=d=2");
            List<PlayListItem> items = TestApp.Fresh(gray, Song);
            string output = SysSetInfo.SysUserSetInfo.Options.OutPutPath;
            // The output folder is emptied so the probes read only files written by this run.
            Array.ForEach(Directory.GetFiles(output), File.Delete);
            // Profile 4 turns the song into an MP3, as the second probe expects.
            TestApp.Run(() => items[1].ConverterTypeId = 4);
            List<string> states = new List<string>();
            TestApp.Run(() => items.ForEach(i => i.ConvertStateChanged += (s, old) => states.Add(i.VideoOutName + " " + i.ConvertState)));

            TestApp.Convert();
            TestApp.Reply("YesBtn");
            Assert.True(TestApp.WaitFor(() => TestApp.LastMessage == "Conversion finished! Open the folder now?"));
            Assert.Equal(new[] { "gray SUCCESS", "song SUCCESS" }, states.Where(s => s.EndsWith("SUCCESS")));
            // The gray clip is kept as a 2-second H.264/AAC mp4 at 320x240.
            Assert.StartsWith("h264,320,240 aac \"mov,mp4,m4a,3gp,3g2,mj2\",2.0", Probe(Path.Combine(output, "gray.mp4")));
            Assert.StartsWith("mp3 mp3,2.0", Probe(Path.Combine(output, "song.mp3")));

            // the trial watermark in the corner of the gray picture
            string png = Path.Combine(output, "frame.png");
            // One frame is extracted at 1 s into a png for pixel checks.
            Process.Start("ffmpeg", "-v error -ss 1 -i \"" + Path.Combine(output, "gray.mp4") + "\" -frames:v 1 \"" + png + "\"").WaitForExit();
            using (Bitmap frame = new Bitmap(png))
            {
                // the most a 100x30 area at (x, y) strays from the gray
                Func<int, int, int> stray = (x, y) => Enumerable.Range(0, 50 * 15).Max(i => Math.Abs(frame.GetPixel(x + i % 50 * 2, y + i / 50 * 2).R - 128));
                // The area at (200, 198) reaches (298, 226) near the bottom-right corner, where
                // the watermark must differ by more than 60; the top-left area must stay within
                // 20.
                Assert.True(stray(200, 198) > 60 && stray(10, 10) < 20);
            }
            File.Delete(png);

            TestApp.Run(() =>
            {
                Main.playListView.SelectedItem = items[0];
                TestApp.Field<NewCheckButton>(Main, "mergeFilesCheck").Checked = true;
            });
            // LastMessage is cleared so the wait below can only match the message from this second
            // run.
            TestApp.LastMessage = null;
            TestApp.Convert();
            TestApp.Reply("NoBtn");
            Assert.True(TestApp.WaitFor(() => File.Exists(Path.Combine(output, "Merge Video.mp4")) && TestApp.LastMessage == "Conversion finished! Open the folder now?"));
            // The merged file lasts 4.0 s: the 2 s gray clip plus the 2 s song.
            Assert.Contains(",4.0", Probe(Path.Combine(output, "Merge Video.mp4")));
        }

        [Fact]
        public void AFailedFileShowsFailedAStoppedItemIsSkippedAndStopAllEndsTheRun()
        {
            // The copy is added to the list and then deleted, so the item exists but its source is
            // gone when conversion starts.
            string gone = Path.Combine(Path.GetDirectoryName(Clip), "gone.mp4");
            File.Copy(Clip, gone, true);
            // At 60 s and 640x480 the conversion runs long enough for the stop buttons to act
            // mid-run.
            string slow = TestApp.Media("slow.avi", "testsrc=s=640x480:d=60", "sine=d=60");
            List<PlayListItem> items = TestApp.Fresh(gone, slow, slow, slow);
            File.Delete(gone);
            List<string>[] states = items.Select(i => new List<string>()).ToArray();
            TestApp.Run(() =>
            {
                for (int i = 0; i < items.Count; i++)
                {
                    // Each handler captures its own list, so the states of different items never
                    // mix.
                    List<string> log = states[i];
                    items[i].ConvertStateChanged += (s, old) => log.Add(((PlayListItem)s).ConvertState.ToString());
                }
            });

            TestApp.Convert();
            Label percent = TestApp.Field<Label>(items[1], "labProgress");
            // Item 1 must be converting with a visible progress figure above 0%.
            Assert.True(TestApp.WaitFor(() => items[1].ConvertState == ConvertStates.CONVERTING && percent.Visible && percent.Text != "0%"));
            Assert.Equal("FAILED True 0", TestApp.Run(() => items[0].ConvertState + " " + TestApp.Field<PictureBox>(items[0], "ConvertStatePic").Visible + " " + TestApp.Field<PlayProgressBar>(items[0], "ConvertProgressBar").Value));
            // Stopping item 1 alone lets the run move on to item 2.
            TestApp.Run(() => TestApp.Click(items[1], "StopBtn"));
            Assert.True(TestApp.WaitFor(() => items[2].ConvertState == ConvertStates.CONVERTING));
            // The OK answer is for the confirmation that stop-all asks.
            TestApp.Reply("OkBtn");
            TestApp.Run(() => TestApp.Click(Main, "StopConvertAllBtn"));
            Assert.True(TestApp.WaitFor(() => !ConverterManager.IsConverting));
            Assert.Equal("Are you sure you want to stop all the conversion?", TestApp.LastMessage);
            // Item 1 goes from CONVERTING to FORBIDDEN, item 2 was converting when the run ended,
            // and item 3 never started.
            Assert.Equal(new[] { "CONVERTING FORBIDDEN", "CONVERTING", "" }, states.Skip(1).Select(l => string.Join(" ", l.Where(s => s == "CONVERTING" || s == "FORBIDDEN"))));
            Assert.DoesNotContain("SUCCESS", states[1]);
            Assert.False(TestApp.Run(() => Application.OpenForms.OfType<ShowMessage>().Any(f => f.Visible)));
        }
    }
}
