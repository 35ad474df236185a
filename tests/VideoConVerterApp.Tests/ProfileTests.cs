/*
 * Checks the profiles ProFiles loads from XML beside the program against the installed ffmpeg's
 * encoders and muxers. It then drives the profile form with a click and the Customize tree with
 * toggled nodes.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ProFile.Controls;
using VideoConVerterApp.Profile;
using Xunit;

namespace VideoConVerterApp.Tests
{
    public class ProfileTests
    {
        /// <summary>
        /// IniPro reads the three paths, so the initializer sets them before it runs.
        /// </summary>
        static ProFiles Load()
        {
            string dir = Application.StartupPath + "\\";
            ProFiles pf = new ProFiles { ProIconXMLPath = dir + "skins\\ProfileIcons.xml", ProMainXMLPath = dir + "Group.xml", ProSubXMLPath = dir + "profile" };
            pf.IniPro();
            return pf;
        }

        /// <summary>
        /// Needs ffmpeg on the PATH, and returns the whole list once ffmpeg closes its output.
        /// </summary>
        static string Ffmpeg(string list)
        {
            Process p = Process.Start(new ProcessStartInfo("ffmpeg", "-hide_banner " + list) { UseShellExecute = false, RedirectStandardOutput = true });
            return p.StandardOutput.ReadToEnd();
        }

        // a line of ffmpeg's list of encoders or muxers that names it
        static string Listed(string name)
        {
            // A line such as " V..... libx264 ..." matches Listed("libx264"), and the trailing
            // space keeps a prefix like "libx26" from matching.
            return "(?m)^ .{1,6} " + Regex.Escape(name) + " ";
        }

        [Fact]
        public void IniProGivesMenusAndProfilesWhoseSettingsFfmpegAndTheCallersTake()
        {
            ProFiles pf = Load();
            Assert.Equal(new[] { 1000, 1, 2 }, pf.ProFileMenuRList.Select(m => m.id));
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, pf.ProFileSubRList.Select(p => p.Id));
            // FileSubRList takes a menu id, so menu 1 holds profiles 1 to 3.
            Assert.Equal(new[] { 1, 2, 3 }, pf.FileSubRList(1).Select(p => p.Id));
            Assert.Equal(new[] { 4, 5 }, pf.FileSubRList(2).Select(p => p.Id));

            string encoders = Ffmpeg("-encoders"), muxers = Ffmpeg("-muxers");
            string[] audio = { "acodec", "ab", "ar", "ac" };
            foreach (ProfilesForm.ProfileIcon p in pf.ProFileSubRList)
            {
                Assert.Matches(Listed(p.Format), muxers);
                // Type "1" profiles carry only the audio settings, and the others put s, r, vcodec
                // and b before them, in that order.
                Assert.Equal(p.Type == "1" ? audio : new[] { "s", "r", "vcodec", "b" }.Concat(audio), p.CusConfigList.Select(c => c.name));
                foreach (ProFile.TagConfigItem c in p.CusConfigList)
                {
                    // A default is an index into the setting's list, so with three items it must
                    // be 0, 1 or 2.
                    Assert.InRange(int.Parse(c.defaultValue), 0, c.ListItems.Count - 1);
                    string rule = c.name == "s" ? @"^(\d+x\d+|Smart-Fit|Custom)$" : c.name == "r" ? @"^(\d+|29\.97|23\.97)$" : c.name.EndsWith("codec") ? null : @"^\d+$";
                    foreach (ProFile.TListItem i in c.ListItems)
                    {
                        // A null rule marks a codec, whose value becomes the pattern searched in
                        // the encoder list; any other value is the text its rule must match.
                        Assert.Matches(rule ?? Listed(i.StrValue), rule == null ? encoders : i.StrValue);
                    }
                }
                Rectangle r = pf.ProfileIconsList[p.Icon];
                Assert.Equal(r.Size, ImageHelper.GetImageFromImageFile(pf.ProfileIconsImage, r.X, r.Y, r.Width, r.Height).Size);
            }
            Rectangle mr = pf.MenuIconsList[pf.ProFileMenuRList[1].icon];
            Assert.NotNull(ImageHelper.GetImageFromImageFile(pf.MenuIconsImage, mr.X, mr.Y, mr.Width, mr.Height));
            // A 24x24 box starting 10 pixels before the sheet's right edge runs 14 pixels past it,
            // and such a crop must give null.
            Assert.Null(ImageHelper.GetImageFromImageFile(pf.ProfileIconsImage, pf.ProfileIconsImage.Width - 10, 0, 24, 24));
        }

        [Fact]
        public void ClickOnAProfileOfTheShownMenuRaisesSubClickAndCloses()
        {
            ProFiles pf = Load();
            List<int> picked = new List<int>();
            pf.Profilesform.SubClick += p => picked.Add(p.Id);
            Label owner = new Label();
            pf.ShowE(owner, new Point(100, 100), 2);
            ControlsTests.Pump();
            Assert.Same(owner, pf.control);
            ControlsTests.Click(pf.Profilesform, 200, 75);
            // The click at (200, 75) must land on the profile with Id 3 and raise SubClick exactly
            // once.
            Assert.Equal(new[] { 3 }, picked);
            Assert.False(pf.Profilesform.Visible);
            pf.Profilesform.Dispose();
        }

        [Fact]
        public void CheckNodesGivesAMenuNoneAllOrSomeAndItsStateToItsProfiles()
        {
            Customize cust = new Customize(1);
            TreeNode menu = cust.treeView1.Nodes.Add("Video");
            TreeNode[] subs = { menu.Nodes.Add("MP4"), menu.Nodes.Add("AVI") };
            List<int> states = new List<int>();
            foreach (int i in new[] { 0, 1, 0, 1 })
            {
                // The test sets Checked and the state image together, as a click would, before
                // CheckNodes reads the node.
                subs[i].Checked = !subs[i].Checked;
                subs[i].StateImageIndex = subs[i].Checked ? 1 : 0;
                cust.CheckNodes(subs[i]);
                states.Add(menu.StateImageIndex);
            }
            // The menu's state image is 0 for none checked, 1 for all and 2 for some, so MP4 on
            // gives 2, AVI on gives 1, MP4 off gives 2 and AVI off gives 0.
            Assert.Equal(new[] { 2, 1, 2, 0 }, states);
            menu.Checked = true;
            menu.StateImageIndex = 1;
            // Checking the menu passes its check and state image 1 down to every profile node.
            cust.CheckNodes(menu);
            Assert.All(subs, n => Assert.True(n.Checked && n.StateImageIndex == 1));
            cust.Dispose();
        }
    }
}
