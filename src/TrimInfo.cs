/*
 * Holds the trim ranges chosen for a media item, in seconds, plus a merge flag and per-range save
 * flags.
 */
using System.Collections.Generic;

namespace VideoConVerterApp
{
    public struct VideoTimespan
    {
        public string OutName;
        public int StartTime;
        public int EndTime;
        public bool IsSave;

        /// <summary>
        /// New ranges are marked for saving; SetNoSave clears that flag.
        /// </summary>
        public VideoTimespan(int startTime, int endTime, string outName = "")
        {
            StartTime = startTime;
            EndTime = endTime;
            OutName = outName;
            IsSave = true;
        }

        public void SetNoSave()
        {
            IsSave = false;
        }
    }

    public class TrimInfo
    {
        public bool IsMerge;
        public List<VideoTimespan> ItemTimespans;
    }
}
