/*
 * Holds one list item's media description, convert options, chosen frame rate and video codec
 * index. Setting either of the two main values raises its own change event, so listeners can
 * refresh from the new value.
 */
using System;

namespace VideoConVerterApp.CustContrls
{
    /// <summary>
    /// 列表项的转换配置：媒体信息与转换参数
    /// </summary>
    public class ItemConfigInfo
    {
        public event EventHandler ConvertOptionInfoChanged;
        public event EventHandler MediaItemInfoChanged;

        private StructDLL.ConvertOption _convertOptionInfo;
        private StructDLL.MediaItem _mediaItemInfo;

        public StructDLL.ConvertOption ConvertOptionInfo
        {
            get { return _convertOptionInfo; }
            // Raises ConvertOptionInfoChanged on every assignment, even when the same value is set
            // again; with no listener nothing is called.
            set
            {
                _convertOptionInfo = value;
                if (ConvertOptionInfoChanged != null)
                {
                    ConvertOptionInfoChanged(this, EventArgs.Empty);
                }
            }
        }

        public StructDLL.MediaItem MediaItemInfo
        {
            get { return _mediaItemInfo; }
            // Same pattern as ConvertOptionInfo: store first, then notify, so handlers read the
            // new value.
            set
            {
                _mediaItemInfo = value;
                if (MediaItemInfoChanged != null)
                {
                    MediaItemInfoChanged(this, EventArgs.Empty);
                }
            }
        }

        public string FrameRateSelected { get; set; }

        /// <summary>
        /// 视频编码在列表中的序号，-1为无
        /// </summary>
        public int VCode { get; set; }
    }
}
