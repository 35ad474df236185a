using System.Runtime.InteropServices;
namespace VideoConVerterApp {
    /// <summary>
    /// DLLに定義されている構造体
    /// </summary>
    public class StructDLL {
        /// <summary>
        /// 视频、音频参数
        /// </summary>
        public const int MaxViewValue = 200;
        /// <summary>
        /// The Satruation, Brightness and Contrast setters clamp into -200..200. Their getters
        /// return the stored field unchanged, so a value filled in by the native side is not
        /// clamped.
        /// </summary>
        public const int MinViewValue = -200;
        
        /// <summary>
        /// ビデオ、音楽トラックの追加情報から構成された構造体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack=1)]
        public struct MediaItem
        {
            /// <summary>
            /// #構造体の長さを格納
            /// </summary>
            int m_cbsize;

            /// <summary>
            /// ファイルリピート
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string m_FileName;

            /// <summary>
            /// 映像タイプ
            /// <para><see cref="VideoMediaTypes"/> 参照　</para>
            /// </summary>
            VideoMediaTypes m_MediaType;

            /// <summary>
            /// 情報
            /// <para><see cref="MediaInfo"/> 参照　</para>
            /// </summary>
            MediaInfo m_Info;

            /// <summary>
            /// 开始位置
            /// </summary>
            long m_MediaStartPos;

            /// <summary>
            /// 结束位置
            /// </summary>
            long m_MediaEndPos;

            /// <summary>
            /// ビデオを無効にするかどうか
            /// </summary>
            int m_VideoDisable;

            /// <summary>
            /// 音声を無効にするかどうか
            /// </summary>
            int m_AudioDisable;

            /// <summary>
            /// 回転角度
            /// <para><see cref="RotateAngles"/> 参照　</para>
            /// </summary>
            RotateAngles m_RotateAngle;

            /// <summary>
            /// X軸水平反転
            /// </summary>
            int m_RotateFlip_X;

            /// <summary>
            /// Y軸垂直反転
            /// </summary>
            int m_RotateFlip_Y;

            /// <summary>
            /// トリミング　開始形状のエリア
            /// <para><see cref="ViewTypes"/> 参照　</para>
            /// </summary>
            int m_cropX;

            /// <summary>
            /// トリミング　開始垂直座標
            /// </summary>
            int m_cropY;

            /// <summary>
            /// トリミング　エリア幅
            /// </summary>
            int m_cropW;

            /// <summary>
            /// トリミング　エリアの高さ
            /// </summary>
            int m_cropH;

            /// <summary>
            /// トリミング 画面のタイプ（原画、フルスクリーン・16：9、4：3）
            /// <para><see cref="ViewTypes"/> 参照　</para>
            /// </summary>
            ViewTypes m_ViewType;

            /// <summary>
            /// ビデオパラメータ　彩撤
            /// </summary>
            int m_saturation;

            /// <summary>
            /// ビデオパラメータ　輝度
            /// </summary>
            int m_brightness;

            /// <summary>
            /// ビデオパラメータ　対比
            /// </summary>
            int m_Contrast;

            /// <summary>
            /// ビデオエフェクトの種類
            /// <para><see cref="Effects"/> 参照　</para>
            /// </summary>
            Effects m_EffectID;

            /// <summary>
            /// 音声ストリーム番号
            /// </summary>
            int m_audioStreamIndex;


            #region "プロパティ"
            /// <summary>
            /// #構造体の長さを格納
            /// </summary>
            public int Cbsize
            {
                // The struct is sequential with Pack = 1, so private fields are marshalled too, in
                // declaration order and with no padding. The offsets are: m_cbsize at 0,
                // m_FileName at 4 taking 520 bytes (260 UTF-16 chars), m_MediaType at 524, m_Info
                // at 528. Reordering a field or changing its type shifts every later offset.
                get { return this.m_cbsize; }
                set { this.m_cbsize = value; }
            }


            /// <summary>
            /// ファイルリピート
            /// </summary>
            public string FileName
            {
                // ByValTStr keeps at most 259 characters plus a terminating null when marshalled.
                // Longer paths are cut.
                get { return this.m_FileName; }
                set { this.m_FileName = value; }
            }


            /// <summary>
            /// 映像タイプ
            /// <para><see cref="VideoMediaTypes"/> 参照　</para>
            /// </summary>
            public VideoMediaTypes MediaType
            {
                // An enum marshals as its underlying int, 4 bytes. VideoMediaTypes has no explicit
                // values, so inserting a member renumbers the ones after it.
                get { return this.m_MediaType; }
                set { this.m_MediaType = value; }
            }


            /// <summary>
            /// 情報
            /// <para><see cref="MediaInfo"/> 参照　</para>
            /// </summary>
            public MediaInfo Info
            {
                // MediaInfo declares no CharSet, so its strings marshal as ANSI, one byte per
                // char, even inside this Unicode struct. It takes 876 bytes: 8 + 12 * 4 + 10 * 56
                // + 260, where each AudioStreamInfo is 32 + 6 * 4 = 56. The getter returns a copy,
                // so change a field on a local and assign it back. The copy still shares the
                // m_AudioStreamInfo array, and that array must hold exactly 10 entries when
                // marshalled.
                get { return this.m_Info; }
                set { this.m_Info = value; }
            }

            /// <summary>
            /// 开始位置
            /// </summary>
            public long MediaStartPos
            {
                get { return this.m_MediaStartPos; }
                set { this.m_MediaStartPos = value; }
            }

            /// <summary>
            /// 结束位置
            /// </summary>
            public long MediaEndPos
            {
                get { return this.m_MediaEndPos; }
                set { this.m_MediaEndPos = value; }
            }

            /// <summary>
            /// ビデオを無効にするかどうか
            /// </summary>
            public int VideoDisable
            {
                get { return this.m_VideoDisable; }
                set { this.m_VideoDisable = value; }
            }

            /// <summary>
            /// 音声を無効にするかどうか
            /// </summary>
            public int AudioDisable
            {
                get { return this.m_AudioDisable; }
                set { this.m_AudioDisable = value; }
            }

            /// <summary>
            /// 回転角度
            /// <para><see cref="RotateAngles"/> 参照　</para>
            /// </summary>
            public RotateAngles RotateAngle
            {
                // RotateAngles values are degrees, not positions, and take 4 bytes in the layout.
                get { return this.m_RotateAngle; }
                set { this.m_RotateAngle = value; }
            }

            /// <summary>
            /// X軸水平反転
            /// </summary>
            public int RotateFlip_X
            {
                get { return this.m_RotateFlip_X; }
                set { this.m_RotateFlip_X = value; }
            }

            /// <summary>
            /// Y軸垂直反転
            /// </summary>
            public int RotateFlip_Y
            {
                get { return this.m_RotateFlip_Y; }
                set { this.m_RotateFlip_Y = value; }
            }

            /// <summary>
            /// トリミング　開始形状のエリア
            /// <para><see cref="ViewTypes"/> 参照　</para>
            /// </summary>
            public int CropX
            {
                get { return this.m_cropX; }
                set { this.m_cropX = value; }
            }

            /// <summary>
            /// トリミング　開始垂直座標
            /// </summary>
            public int CropY
            {
                get { return this.m_cropY; }
                set { this.m_cropY = value; }
            }

            /// <summary>
            /// トリミング　エリア幅
            /// </summary>
            public int CropW
            {
                get { return this.m_cropW; }
                set { this.m_cropW = value; }
            }

            /// <summary>
            /// トリミング　エリアの高さ
            /// </summary>
            public int CropH
            {
                get { return this.m_cropH; }
                set { this.m_cropH = value; }
            }

            /// <summary>
            /// トリミング 画面のタイプ（原画、フルスクリーン・16：9、4：3）
            /// <para><see cref="ViewTypes"/> 参照　</para>
            /// </summary>
            public ViewTypes ViewType
            {
                // ViewTypes values are explicit and not in declaration order: Full is 3 while
                // _16__9 is 1. Convert by number, never by position.
                get { return this.m_ViewType; }
                set { this.m_ViewType = value; }
            }

            /// <summary>
            /// 视频 饱和度
            /// <para><see cref="MaxViewValue"/> 参照　</para>
            /// <para><see cref="MinViewValue"/> 参照　</para>
            /// </summary>
            public int Satruation
            {
                // Clamped on write: 250 is stored as 200 and -300 as -200.
                get { return this.m_saturation; }
                set
                {
                    if (value > StructDLL.MaxViewValue)
                        value = MaxViewValue;
                    if (value < StructDLL.MinViewValue)
                        value = MinViewValue;
                    this.m_saturation = value;
                }
            }

            /// <summary>
            /// 视频 亮度
            /// <para><see cref="MaxViewValue"/> 参照　</para>
            /// <para><see cref="MinViewValue"/> 参照　</para>
            /// </summary>
            public int Brightness
            {
                // Same clamping as Satruation.
                get { return this.m_brightness; }
                set
                {
                    if (value > StructDLL.MaxViewValue)
                        value = MaxViewValue;
                    if (value < StructDLL.MinViewValue)
                        value = MinViewValue;
                    this.m_brightness = value;
                }
            }


            /// <summary>
            /// 视频 对比度
            /// <para><see cref="MaxViewValue"/> 参照　</para>
            /// <para><see cref="MinViewValue"/> 参照　</para>
            /// </summary>
            public int Contrast
            {
                get { return this.m_Contrast; }
                set {
                    // Same clamping as Satruation.
                    if (value > StructDLL.MaxViewValue)
                        value = MaxViewValue;
                    if (value < StructDLL.MinViewValue)
                        value = MinViewValue;
                        this.m_Contrast = value; 
                }
            }

            /// <summary>
            /// ビデオエフェクトの種類
            /// <para><see cref="Effects"/> 参照　</para>
            /// </summary>
            public Effects EffectID
            {
                // Effects numbers are explicit and non-contiguous. A cast from int is not checked,
                // so an unnamed number is stored as given.
                get { return this.m_EffectID; }
                set { this.m_EffectID = value; }
            }

            /// <summary>
            /// 音声ストリーム番号
            /// </summary>
            public int AudioStreamIndex
            {
                get { return this.m_audioStreamIndex; }
                set { this.m_audioStreamIndex = value; }
            }
            #endregion
        }

        /// <summary>
        /// 変換オプション
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
        public struct ConvertOption
        {
            /// <summary>
            /// #構造体の長さを格納
            /// </summary>
            public int cbSize;

            /// <summary>
            /// 出力ファイル
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string outfile;

            /// <summary>
            /// 出力形式
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string format;

            /// <summary>
            /// 【前除く】 ターゲットデバイス
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string target;

            /// <summary>
            /// 【format=SVCD、format=VCD、format＋target】　対象デバイス
            /// </summary>
            public int device;

            /// <summary>
            /// 映像コーデック
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string vcodec;

            /// <summary>
            /// ビデオコードFourcc
            /// </summary>
            public int video_tag;

            /// <summary>
            /// 映像ビットレート
            /// </summary>
            public int video_bitrate;

            /// <summary>
            /// ビデオビットレート制限
            /// </summary>
            public int video_quality;


            /// <summary>
            /// ビデオフレームレート（分子）
            /// </summary>
            public int frame_num;

            /// <summary>
            /// ビデオフレームレート（分母）
            /// </summary>
            public int frame_den;

            /// <summary>
            /// 映像幅
            /// </summary>
            int width;

            /// <summary>
            /// 映像の高さ
            /// </summary>
            int height;

            /// <summary>
            /// 显示宽高比
            /// </summary>
            public int aspect_width;
            public int aspect_height;

            /// <summary>
            /// 映像を無効にするかどうか
            /// </summary>
            public int video_disable;

            /// <summary>
            /// オーディオ・コーデック
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string acodec;

            /// <summary>
            /// オーディオコードFourcc
            /// </summary>
            public int audio_tag;

            /// <summary>
            /// 音切换比特率
            /// </summary>
            public int audio_bitrate;

            /// <summary>
            /// オーディオビットレート制限
            /// </summary>
            public int audio_quality;

            /// <summary>
            /// サンプリング周波数
            /// </summary>
            public int audio_sample_rate;

            /// <summary>
            /// サンプリングチャネル
            /// </summary>
            public int audio_channels;

            /// <summary>
            /// サンプリングビット数
            /// </summary>
            public int audio_sample_bits;

            /// <summary>
            /// オーディオ言語
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string audio_lang;

            /// <summary>
            /// 音声を無効にするかどうか
            /// </summary>
            public int audio_disable;

            /// <summary>
            /// 予約
            /// </summary>
            int reserved;

            /// <summary>
            /// 分割時間
            /// </summary>
            public long m_SplitTime;

            public int unregistered;

            /// <summary>
            /// Logo位置
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string logofile;

            /// <summary>
            /// 映像幅
            /// </summary>
            public int Width
            {
                // width and height are private but still take their slots between frame_den and
                // aspect_width. With Pack = 1 and 2-byte chars, outfile starts at offset 4 and
                // runs 512 bytes, format starts at 516, target at 644 and device at 772.
                // m_SplitTime follows reserved with no alignment gap.
                set { this.width = value; }
                get { return this.width; }
            }

            /// <summary>
            /// 映像の高さ
            /// </summary>
            public int Height
            {
                set { this.height = value; }
                get { return this.height; }
            }

        }

        /// <summary>
        /// オーディオトラックの追加情報から構成された構造体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AudioStreamInfo
        {
            /// <summary>
            /// オーディオ名
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string m_audioStreamName;

            /// <summary>
            /// オーディオID
            /// </summary>
            public int m_audioStreamId;

            /// <summary>
            /// オーディオストリーム
            /// </summary>
            public int m_bAudioStream;

            /// <summary>
            /// 音声フォーマート
            /// </summary>
            public int m_AudioFormat;

            /// <summary>
            /// サンプリングレート
            /// </summary>
            public int m_SampleRate;

            /// <summary>
            /// オーディオ・チャンネル
            /// </summary>
            public int m_nChannel;

            /// <summary>
            /// 音響ビットレート
            /// </summary>
            public int m_BitsPerSample;
        }

        /// <summary>
        /// ビデオエフェクトの種類
        /// </summary>
        public enum Effects
        {
            /// <summary>
            /// なし
            /// </summary>
            No_Effect = 0,

            /// <summary>
            /// グレー
            /// </summary>
            Gray = 1036,

            /// <summary>
            /// 刻印
            /// </summary>
            Emboss = 1034,

            /// <summary>
            /// リヴィンテージ
            /// </summary>
            Old_film = 1035
        }

        /// <summary>
        /// メディアの情報
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MediaInfo
        {
            /// <summary>
            /// ライブニュース時間
            /// </summary>
            public long m_Duration;

            /// <summary>
            /// フラグシークでも何らかの特定の場所にジャンプできるかどうか
            /// </summary>
            public int m_Seekable;

            /// <summary>
            /// 【デインターレース】可能がないフラグか　※《オプション FLAG_AUTO》に失敗すれば実行
            /// </summary>
            public int m_Can_Deinterlace;

            /// <summary>
            /// 映像ストリームがあるかどうかのフラグ
            /// </summary>
            public int m_bVideoStream;

            /// <summary>
            /// ビデオフォーマット
            /// </summary>
            public int m_VideoFormat;

            /// <summary>
            /// ビデオ・パフォーマンスの幅
            /// </summary>
            public int m_Width;

            /// <summary>
            /// ビデオの高さ
            /// </summary>
            public int m_Height;

            /// <summary>
            /// ビデオの幅
            /// </summary>
            public int m_CodecWidth;

            /// <summary>
            /// ビデオの高さ
            /// </summary>
            public int m_CodecHeight;

            /// <summary>
            /// ビデオフレーム率（分子）
            /// </summary>
            public int m_FrameRateNum;
            /// <summary>
            /// ビデオフレーム率（分母）
            /// </summary>
            public int m_FrameRateDen;

            /// <summary>
            /// デフォルトのオーダーオーディオ
            /// </summary>
            public int m_defaultAudioStream;

            /// <summary>
            /// オーディオ数
            /// </summary>
            public int m_AudioStreamCnt;

            /// <summary>
            /// オーディオに関する情報,最大で10
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public AudioStreamInfo[] m_AudioStreamInfo;

            /// <summary>
            /// サムネイルファイル
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string m_Thumbnail;
        }

        /// <summary>
        /// 回転角度
        /// </summary>
        public enum RotateAngles
        {
            /// <summary>
            /// Values are degrees. Only 0, 90, 180 and 270 are named, and a cast does not reject
            /// others.
            /// </summary>
            ROTATE_ANGLE_0 = 0,

            /// <summary>
            /// 90°回転
            /// </summary>
            ROTATE_ANGLE_90 = 90,

            /// <summary>
            /// 180°回転
            /// </summary>
            ROTATE_ANGLE_180 = 180,

            /// <summary>
            /// 270°回転
            /// </summary>
            ROTATE_ANGLE_270 = 270
        }

        /// <summary>
        /// トリミング 画面のタイプ（原画、フルスクリーン・16：9、4：3）
        /// </summary>
        public enum ViewTypes
        {
            /// <summary>
            /// 元の表示
            /// </summary>
            Original = 0,

            /// <summary>
            /// 全画面表示
            /// </summary>
            Full = 3,

            /// <summary>
            /// 16：9
            /// </summary>
            _16__9 = 1,

            /// <summary>
            ///  4：3
            /// </summary>
            _4__3 = 2
        }
        
        /// <summary>
        /// ビデオクリップタイプ
        /// </summary>
        public enum VideoMediaTypes
        {
            /// <summary>
            /// 【デフォルト】一般ファイル
            /// </summary>
            VIDEO_MEDIA_TYPE_NORMAL,

            /// <summary>
            /// 静的画像
            /// </summary>
            VIDEO_MEDIA_TYPE_STATIC,

            /// <summary>
            /// ビデオフレーム
            /// </summary>
            VIDEO_MEDIA_TYPE_FLUSH
        }

    }

}
