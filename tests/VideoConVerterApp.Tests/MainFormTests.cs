using System.Linq;
using Xunit;

namespace VideoConVerterApp.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void DroppedFilesAreAddedAndANonMediaFileIsRefused()
        {
            string clip = TestApp.Media("clip1.mp4", "testsrc=s=320x240:d=3", "sine=d=3");
            string song = TestApp.Media("song.mp3", "sine=d=2");
            string bad = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(clip), "bad.mp4");
            System.IO.File.WriteAllText(bad, "not media");
            TestApp.Run(() => TestApp.Main.playListView.ClearItems());
            TestApp.Reply("OkBtn");
            TestApp.Drop(clip, bad, song);
            Assert.StartsWith("File add fail", TestApp.LastMessage);
            var items = TestApp.Run(() => TestApp.Main.playListView.ItemsList.Select(i => i.VideoOutName + " " + i.GetTotalTime()).ToList());
            Assert.Equal(new[] { "clip1 3", "song 2" }, items);
        }
    }
}
