using System.Collections.Generic;

namespace ProFile
{
    /// <summary>
    /// One setting of a profile (s, r, vcodec, b, acodec, ab, ar, ac): its choices and the index of the default
    /// </summary>
    public struct TagConfigItem
    {
        public string name;
        public string defaultValue;
        public List<TListItem> ListItems;
    }

    /// <summary>
    /// One choice of a setting: StrValue is used, StrName is shown
    /// </summary>
    public class TListItem
    {
        public string StrValue { get; set; }
        public string StrName { get; set; }
    }
}
