/*
 * Tests of the menu entries and buttons whose effect lies outside the window: choosing and opening
 * the output folder, media properties, registration, help links, update checks and exit. Opened
 * prepends a folder to PATH holding an xdg-open script that logs its argument, so the test can
 * read what was opened without anything actually opening. Menu calls a main-form handler by name
 * with a null sender. The tests share the ApplicationData folder for their files, along with the
 * global settings in SysSetInfo.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using ProjectInfoManger;
using Xunit;

namespace VideoConVerterApp.Tests
{
    public class MenuTests
    {
        static readonly string Dir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        // What the steps open, one after another: the iexplore/explorer stand-ins and ShellExecute hand it to
        // xdg-open, here a script that writes it down
        static string[] Opened(params Action[] steps)
        {
            // All helper files live under the application data folder, in a bin folder and its
            // log.
            string bin = Path.Combine(Dir, "bin"), log = Path.Combine(bin, "opened"), path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(bin);
            // The script appends its first argument as one line to the log.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + log + "\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            // The old log is removed so only this call's lines are returned.
            File.Delete(log);
            // The bin folder goes first so its xdg-open is found before any other; the finally
            // block restores PATH even when an assert fails.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                for (int i = 0; i < steps.Length; i++)
                {
                    TestApp.Run(steps[i]);
                    // Step i waits until the log has i + 1 lines, so each step's entry is written
                    // before the next step runs and the order is kept.
                    Assert.True(TestApp.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length > i));
                }
                return File.ReadAllLines(log);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        static void Menu(string item)
        {
            TestApp.Call(TestApp.Main, item, null, EventArgs.Empty);
        }

        [Fact]
        public void OutputFolderChosenInTheDialogIsKeptAndOpened()
        {
            string dir = Path.Combine(Dir, "out");
            Directory.CreateDirectory(dir);
            TestApp.Answer(f =>
            {
                // The path is set on the form's own dialog before its accept button is clicked, so
                // the handler reads the chosen folder.
                TestApp.Field<FolderBrowserDialog>(TestApp.Main, "SelectPathDialog").SelectedPath = dir;
                ((Button)f.AcceptButton).PerformClick();
                return true;
            });
            TestApp.Run(() => TestApp.Click(TestApp.Main, "SelPahtBtn"));
            Assert.Equal(dir, SysSetInfo.SysUserSetInfo.Options.OutPutPath);
            Assert.Equal(dir, TestApp.Run(() => TestApp.Field<Label>(TestApp.Main, "OutPahtTextLab").Text));
            Assert.Equal(new[] { dir }, Opened(() => TestApp.Click(TestApp.Main, "OpenOutPathBtn")));
        }

        [Fact]
        public void PropertiesShowTheSelectedItemsMedia()
        {
            // two audio streams: the last input carries the stream choice
            string clip = TestApp.Media("props.mp4", "testsrc=s=320x240:r=30000/1001:d=2", "sine=d=2", "sine=d=2:r=22050 -map 0 -map 1 -map 2 -ac:a:1 2");
            TestApp.Run(() => TestApp.Main.playListView.ClearItems());
            TestApp.Drop(clip);
            string text = null;
            // The && chain only clicks OK on a PropertForm and only after its text has been read.
            TestApp.Answer(f => f is PropertForm && (text = TestApp.Field<TextBox>(f, "InfoText").Text) != null && TestApp.Click(f, "OkBtn"));
            TestApp.Run(() => Menu("propertiesToolStripMenuItem_Click"));
            // The text ends with a newline, which gives the trailing empty element.
            Assert.Equal(new[] { "File: " + clip, "Duration: 00:00:02", "Video size: 320x240", "Frame rate: 29.97 fps",
                "Audio stream 1: aac und, 44100 Hz, 1 channels", "Audio stream 2: aac und, 22050 Hz, 2 channels", "" },
                text.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        }

        [Fact]
        public void RegisterAsksForNameAndCodeRefusesAWrongCodeAndOpensThePurchasePage()
        {
            Regist regist = null;
            TestApp.Run(() => { }); // the program has started
            TestApp.Answer(f => (regist = f as Regist) != null);
            // BeginInvoke queues the handler and returns at once, so this thread can wait for the
            // Regist form below.
            TestApp.Main.BeginInvoke(new Action(() => Menu("registToolStripMenuItem_Click")));
            Assert.True(TestApp.WaitFor(() => regist != null));
            // Each entry gives email, code and the expected message: empty email first, then empty
            // code, then a wrong code.
            foreach (string[] entry in new[] { new[] { "", "", "Enter your License Email." }, new[] { "Ann", "", "Enter your License Code." }, new[] { "Ann", "ABCD-1234", "Register failure." } })
            {
                TestApp.Run(() => TestApp.Field<TextBox>(regist, "txtLicensedMail").Text = entry[0]);
                TestApp.Run(() => TestApp.Field<TextBox>(regist, "txtRegistrationCode").Text = entry[1]);
                TestApp.Reply("OkBtn");
                TestApp.Run(() => TestApp.Click(regist, "RegistNowBtn"));
                Assert.Equal(entry[2], TestApp.LastMessage);
            }
            string buy = BuyInfo.getBuyNowUrl(ReleaseInfo.IsRegnow);
            // The form's buy button and menu item 8 both open the same purchase address.
            Assert.Equal(new[] { buy, buy }, Opened(() => TestApp.Click(regist, "BuyNow_Btn"), () => Menu("toolStripMenuItem8_Click")));
            // Free trial closes the form, and the title then reads as unregistered.
            TestApp.Run(() => TestApp.Click(regist, "FreeTrail_Btn"));
            Assert.True(TestApp.WaitFor(() => !regist.Visible));
            Assert.EndsWith(" - Unregistered", TestApp.Run(() => TestApp.Field<Label>(TestApp.Main, "TitleLab").Text));
            Assert.NotEqual(0, SysSetInfo.SysUserSetInfo.IsRegist);
        }

        [Fact]
        public void HelpMenuOpensItsAddressesAboutAndAnUpdateCheckedByItsMD5()
        {
            Assert.Equal(new[] { ReleaseInfo.ProductHelp, ReleaseInfo.SupportURL, ReleaseInfo.ProductPage },
                Opened(() => Menu("helpToolStripMenuItem1_Click"), () => Menu("supportToolStripMenuItem1_Click"), () => Menu("homepageToolStripMenuItem_Click")));
            string about = null;
            TestApp.Answer(f => f is About && (about = TestApp.Field<Label>(f, "InfoLab").Text) != null && TestApp.Click(f, "OkBtn"));
            TestApp.Run(() => Menu("aboutToolStripMenuItem1_Click"));
            Assert.StartsWith(ReleaseInfo.ProductName + "\r\nVersion ", about);
            Assert.EndsWith(ReleaseInfo.CompanyName, about);

            // the update list on this machine: this version, a newer one whose file fails its MD5, and a good one.
            // The check that the start ran must be over first: its timer would answer these checks too
            Thread.Sleep(2500);
            // The path is built by plain concatenation, so it matches only if FileDownloadsDir
            // ends with a separator.
            string dir = Path.Combine(Dir, "update"), setup = SysSetInfo.SysUserSetInfo.FileDownloadsDir + "Setup.exe";
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Setup.exe"), "new version");
            // Pointing UpdateURL at a local file lets the test write the update list itself.
            ReleaseInfo.UpdateURL = Path.Combine(dir, "UpdateList.xml");
            Action<string, string> list = (version, md5) => File.WriteAllText(ReleaseInfo.UpdateURL, "<UpdateList><Version>" + version + "</Version><FilesName>Setup.exe</FilesName><MD5>" + md5 + "</MD5></UpdateList>");
            foreach (string[] check in new[] { new[] { "1.0.0.0", "No new version available." }, new[] { "1.1.0.0", "Download failed, please try again later." } })
            {
                // An MD5 of "0" can never match, so the newer version's download is rejected.
                list(check[0], "0");
                TestApp.LastMessage = null;
                TestApp.Reply("OkBtn");
                TestApp.Run(() => Menu("updateProductToolStripMenuItem1_Click"));
                Assert.True(TestApp.WaitFor(() => TestApp.LastMessage != null));
                Assert.Equal(check[1], TestApp.LastMessage);
            }
            // Neither failed check may leave a Setup.exe in the downloads folder.
            Assert.False(File.Exists(setup));
            // The hash is written as lowercase hex without dashes, the form the list must hold for
            // the check to pass.
            list("1.1.0.0", BitConverter.ToString(MD5.Create().ComputeHash(File.ReadAllBytes(Path.Combine(dir, "Setup.exe")))).Replace("-", "").ToLower());
            Assert.Equal(new[] { setup }, Opened(() => Menu("updateProductToolStripMenuItem1_Click")));
            Assert.Equal("new version", File.ReadAllText(setup));
        }

        [Fact]
        public void ExitClosesTheWindowAndItsChoicesAreKeptForTheNextStart()
        {
            string clip = TestApp.Media("clip1.mp4", "testsrc=s=320x240:d=3", "sine=d=3");
            TestApp.Run(() => TestApp.Main.playListView.ClearItems());
            TestApp.Drop(clip, clip);
            // Checking merge disables apply-to-all, as the next assert shows.
            TestApp.Run(() => TestApp.Click(TestApp.Main, "mergeFilesCheck"));
            Assert.False(TestApp.Run(() => TestApp.Field<CheckBox>(TestApp.Main, "applyToAllCheck").Enabled));
            bool closing = false;
            // The handler cancels the close and records that it ran, so the shared window stays
            // open for the other tests.
            FormClosingEventHandler keep = (s, e) => e.Cancel = closing = true;
            TestApp.Run(() => TestApp.Main.FormClosing += keep);
            TestApp.Run(() => TestApp.Click(TestApp.Main, "ExitBtn"));
            TestApp.Run(() => TestApp.Main.FormClosing -= keep);
            Assert.True(closing);

            // Program.Main saves the settings when the window has closed, and loads them at the next start
            SysSetInfo.SaveSetup();
            SysSetInfo.LoadSetup();
            Assert.True(SysSetInfo.SysUserSetInfo.IsMergeFiles && SysSetInfo.SysUserSetInfo.IsApplyToAll);
        }
    }
}
