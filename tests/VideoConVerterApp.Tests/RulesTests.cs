/*
 * Checks how output sizes and options follow from a profile and a picture, and checks the
 * file-kind and time helpers. Item starts the program through TestApp, waits for its five profiles
 * and builds a list item on the UI thread. One test swaps a setting in the shared profile
 * catalogue and restores it.
 */
using System.Collections.Generic;
using System.Linq;
using VideoConVerterApp.Convercer;
using VideoConVerterApp.CustContrls;
using Xunit;
using View = VideoConVerterApp.StructDLL.ViewTypes;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// The rules the main window's jobs rest on: output sizes, profile options, media kinds and times
    /// </summary>
    public class RulesTests
    {
        // a list item of the profile typeId on a picture cropped to cropW x cropH, shown as view
        static PlayListItem Item(int typeId, View view = View.Original, int cropW = 0, int cropH = 0)
        {
            TestApp.Run(() => { }); // the program started: it loads the profiles
            // The profiles load after the start, so the count is polled until all five are in.
            Assert.True(TestApp.WaitFor(() => ConverterManager.ConvertProFile.ProFileSubRList.Count == 5));
            return TestApp.Run(() =>
            {
                PlayListItem item = new PlayListItem();
                StructDLL.MediaItem m = item.ItemConfigInfo.MediaItemInfo;
                m.CropW = cropW;
                m.CropH = cropH;
                m.ViewType = view;
                item.ItemConfigInfo.MediaItemInfo = m;
                // The profile is set last, after the crop and view are in place, and the
                // custom-size test reads options built from that crop.
                item.ConverterTypeId = typeId;
                return item;
            });
        }

        [Fact]
        public void CheckResolutionKeepsTheShapeWithinTheProfileLimitsInMultiplesOf4()
        {
            // Each case lists the profile id, view, crop width and height, proposed width and
            // height, and the expected size. Under 4:3, 640x360 keeps its height, giving 360 * 4 /
            // 3 = 480. 100x50 rises to height 96 and keeps 2:1, giving width 192. 322x241 goes to
            // multiples of 4.
            var cases = new[]
            {
                (1, View.Original, 0, 0, 0, 0, "320x240"),      // nothing set: 320x240
                (1, View.Original, 640, 360, 0, 0, "640x360"),  // nothing set: the picture
                (1, View._4__3, 0, 0, 640, 360, "480x360"),
                (1, View._4__3, 0, 0, 640, 600, "640x480"),
                (1, View._16__9, 0, 0, 640, 480, "640x360"),
                (1, View.Original, 0, 0, 100, 50, "192x96"),     // up to the least 128x96
                (1, View.Original, 0, 0, 3840, 1080, "1920x540"), // down to the most 1920x1080
                (1, View.Original, 0, 0, 322, 241, "324x240"),
                (4, View.Original, 0, 0, 333, 222, "333x222"),    // audio: no limits
            };
            foreach (var c in cases)
            {
                PlayListItem item = Item(c.Item1, c.Item2, c.Item3, c.Item4);
                int w = c.Item5, h = c.Item6;
                ConverterManager.CheckResolution(ref w, ref h, item);
                Assert.Equal(c.Item7, w + "x" + h);
            }
        }

        [Fact]
        public void GetOptionsByIdGivesEachShippedProfilesDefaults()
        {
            // Fields come in this order: extension, format, video_disable, size,
            // frame_den/frame_num, then the video and audio codecs and their numbers. The audio
            // profiles have video off, 0/0 and an empty vcodec, which is why their strings have a
            // double space.
            Assert.Equal(new[]
            {
                ".mp4 mp4 0 0x0 30000/1001 libx264 1500 aac 128 44100 2 16",
                ".avi avi 0 0x0 30000/1001 mpeg4 1500 libmp3lame 128 44100 2 16",
                ".wmv asf 0 0x0 30000/1001 wmv2 1500 wmav2 128 44100 2 16",
                ".mp3 mp3 1 0x0 0/0  0 libmp3lame 192 44100 2 16",
                ".m4a ipod 1 0x0 0/0  0 aac 128 44100 2 16",
            }, Enumerable.Range(1, 5).Select(id =>
            {
                StructDLL.ConvertOption o = Item(id).ItemConfigInfo.ConvertOptionInfo;
                return string.Join(" ", o.outfile, o.format, o.video_disable, o.Width + "x" + o.Height, o.frame_den + "/" + o.frame_num, o.vcodec, o.video_bitrate,
                    o.acodec, o.audio_bitrate, o.audio_sample_rate, o.audio_channels, o.audio_sample_bits);
            }));
        }

        [Fact]
        public void ACustomDefaultSizeIsTheCroppedPicturesSize()
        {
            Item(1);
            List<ProFile.TagConfigItem> settings = ConverterManager.ConvertProFile.ProFileSubRList.Find(p => p.Id == 1).CusConfigList;
            int s = settings.FindIndex(c => c.name == "s");
            ProFile.TagConfigItem size = settings[s];
            // The size setting is replaced by a copy whose default indexes the "Custom" item, and
            // the copy reuses the same ListItems.
            settings[s] = new ProFile.TagConfigItem { name = "s", defaultValue = size.ListItems.FindIndex(i => i.StrValue == "Custom").ToString(), ListItems = size.ListItems };
            try
            {
                StructDLL.ConvertOption o = Item(1, View.Original, 640, 360).ItemConfigInfo.ConvertOptionInfo;
                Assert.Equal("640x360", o.Width + "x" + o.Height);
            }
            finally
            {
                // Every test on the running program shares the catalogue, so the shipped setting
                // goes back even if the assertion fails.
                settings[s] = size;
            }
        }

        [Fact]
        public void IsVideoGoesByTheExtensionAndFormatTimeGivesHoursMinutesSeconds()
        {
            // IsVideo ignores case, as b.AVI shows, and counts an empty name as video but not a
            // name without an extension.
            Assert.Equal(new[] { true, true, false, false, true, false },
                new[] { "a.mp4", "b.AVI", "c.MP3", "d.m4a", "", "noext" }.Select(VideoPlay.IsVideo));
            // Hours don't wrap at 24: 99999 s is 27 h (97200 s), 46 min (2760 s) and 39 s.
            Assert.Equal(new[] { "00:00:00", "00:00:59", "00:01:00", "01:00:00", "01:02:05", "27:46:39" },
                new[] { 0, 59, 60, 3600, 3725, 99999 }.Select(VideoPlay.FormatTime));
        }
    }
}
