/*
 * Checks the static settings that SysSetInfo saves to SetInfo.xml and reads back, and the
 * registration flag after Regist and after a hand edit. It also checks StringList's caption
 * lookup.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ProjectInfoManger;
using Xunit;

namespace VideoConVerterApp.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsSurviveSaveAndFreshLoad()
        {
            SysSetInfo.LoadSetup();
            Assert.True(SysSetInfo.LoadSuccess);
            // LoadSetup must also leave the options holding an output folder that exists.
            Assert.True(Directory.Exists(SysSetInfo.SysUserSetInfo.Options.OutPutPath));
            SysSetInfo.SysUserSetInfo.Options.PicFormat = "png";
            SysSetInfo.SysUserSetInfo.RecentList = new List<int> { 4, 1 };
            SysSetInfo.SaveSetup();
            // The second LoadSetup reads back what SaveSetup wrote.
            SysSetInfo.LoadSetup();
            Assert.Equal("png", SysSetInfo.SysUserSetInfo.Options.PicFormat);
            Assert.Equal(new[] { 4, 1 }, SysSetInfo.SysUserSetInfo.RecentList);
        }

        [Fact]
        public void LicenceCheckRefusesCodesAndEditedSettings()
        {
            SysSetInfo.LoadSetup();
            RegistInfo.Regist("user@example.com", "ABCD-EFGH-IJKL");
            Assert.NotEqual(0, SysSetInfo.SysUserSetInfo.IsRegist);

            string file = SysSetInfo.SysUserSetInfo.SetInfoFileDir + "SetInfo.xml";
            SysSetInfo.SaveSetup();
            // An IsRegist element holding 0 is written into the saved XML just before
            // IsApplyToAll, and after reloading the flag must still be nonzero.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<IsApplyToAll>", "<IsRegist>0</IsRegist><IsApplyToAll>"));
            SysSetInfo.LoadSetup();
            Assert.NotEqual(0, SysSetInfo.SysUserSetInfo.IsRegist);
        }

        [Fact]
        public void StringListGivesCaptionsAndEmptyForMissingKeys()
        {
            StringList lang = new StringList();
            lang.LoadFromFile(Application.StartupPath + "\\Lang\\en_us.lan");
            Assert.True(lang.IndexOf("MainForm.TitleLab.Caption") >= 0);
            Assert.Equal("Video Converter", lang.GetValue("MainForm.TitleLab.Caption"));
            Assert.True(lang.IndexOf("MainForm.NoSuchControl.Caption") < 0);
            // A missing key gives an IndexOf below zero and an empty caption rather than an error.
            Assert.Equal("", lang.GetValue("MainForm.NoSuchControl.Caption"));
        }
    }
}
