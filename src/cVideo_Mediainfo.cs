/*
 * Holds media metadata for one video file as plain serializable data: file-level values such as
 * name, size, runtime and frame count, a list of video stream records and a list of audio stream
 * records, plus fields for an IMDB ID, year, score and last update time. The outer class owns the
 * two lists and creates them empty in its constructor, so callers can append stream entries
 * directly. The nested cVideo and cAudio classes carry per-stream values and their own layout and
 * channel enums. All three classes are marked Serializable so the whole object graph can be
 * persisted together. No property computes or validates anything; each setter stores the value
 * exactly as given.
 */
using System;
using System.Collections.Generic;

namespace MediaCollector
{
    /// <summary>
    /// The runtime serializer needs this attribute on every type it reaches, which is why the
    /// nested stream classes carry it as well.
    /// </summary>
    [Serializable()]
    public class cVideo_Mediainfo
    {
        private string _Filename;
        private int _Runtime;
        /// <summary>
        /// A long keeps sizes above int's limit of 2,147,483,647.
        /// </summary>
        private long _FileSize;
        private int _Frames;
        /// <summary>
        /// Stored as text, separately from Runtime and Frames; nothing here converts between them
        /// or keeps them consistent.
        /// </summary>
        private string _Duration_Accurate;
        private List<cVideo> _Video;
        private List<cAudio> _Audio;
        private DateTime _LastWriteTime;
        private string _IMDB_ID;

        /// <summary>
        /// Year is a string and is not parsed, so any text, including null, is accepted.
        /// </summary>
        private string _Year;
        private double _IMDB_Score;
        private DateTime _IMDB_LastUpdate;

        /// <summary>
        /// Duration_Accurate, IMDB_ID and Year are left null, IMDB_Score stays 0.0, and both
        /// DateTime fields keep default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public cVideo_Mediainfo()
        {
            this.Filename = "";
            this.Runtime = 0;
            this.FileSize = 0L;
            this.Frames = 0;
            // Both lists start empty rather than null, so code can call Add or read Count on a new
            // instance without a null check.
            this.Video = new List<cVideo>();
            this.Audio = new List<cAudio>();
        }

        public string Filename
        {
            get
            {
                return _Filename;
            }
            set
            {
                _Filename = value;
            }
        }

        public int Runtime
        {
            get
            {
                return _Runtime;
            }
            set
            {
                _Runtime = value;
            }
        }

        public long FileSize
        {
            get
            {
                return _FileSize;
            }
            set
            {
                _FileSize = value;
            }
        }

        public int Frames
        {
            get
            {
                return _Frames;
            }
            set
            {
                _Frames = value;
            }
        }

        public string Duration_Accurate
        {
            get
            {
                return _Duration_Accurate;
            }
            set
            {
                _Duration_Accurate = value;
            }
        }

        /// <summary>
        /// The setter stores the caller's list reference, so later changes to that list are visible
        /// through this object; assigning null removes the empty-list guarantee the constructor
        /// gives.
        /// </summary>
        public List<cVideo> Video
        {
            get
            {
                return _Video;
            }
            set
            {
                _Video = value;
            }
        }

        public List<cAudio> Audio
        {
            get
            {
                return _Audio;
            }
            set
            {
                _Audio = value;
            }
        }

        /// <summary>
        /// Nothing in this class sets LastWriteTime; it holds whatever value a caller assigns.
        /// </summary>
        public DateTime LastWriteTime
        {
            get
            {
                return _LastWriteTime;
            }
            set
            {
                _LastWriteTime = value;
            }
        }

        public string IMDB_ID
        {
            get
            {
                return _IMDB_ID;
            }
            set
            {
                _IMDB_ID = value;
            }
        }

        public string Year
        {
            get
            {
                return _Year;
            }
            set
            {
                _Year = value;
            }
        }

        public double IMDB_Score
        {
            get
            {
                return _IMDB_Score;
            }
            set
            {
                _IMDB_Score = value;
            }
        }

        /// <summary>
        /// Kept separate from IMDB_Score and IMDB_ID; updating those does not touch this timestamp.
        /// </summary>
        public DateTime IMDB_LastUpdate
        {
            get
            {
                return _IMDB_LastUpdate;
            }
            set
            {
                _IMDB_LastUpdate = value;
            }
        }

        /// <summary>
        /// One video stream; an instance holds one entry of the outer Video list.
        /// </summary>
        [Serializable()]
        public class cVideo
        {
            private string _Bitrate;
            private string _Bitdepth;
            private int _Width;
            private int _Height;
            private string _Codec;
            private double _fps;
            private string _Encoder_Library;
            /// <summary>
            /// The three flags are plain booleans; none is derived from Width, Height, HDR_Format
            /// or mvLayout.
            /// </summary>
            private bool _is3D;
            private bool _isHDR;
            private bool _is4K;
            private string _HDR_Format;
            private string _VideoFormat;
            /// <summary>
            /// Stored independently of is3D; setting one does not change the other.
            /// </summary>
            private eVideo_Mediainfo_Layout _mvLayout;

            /// <summary>
            /// fps is not assigned, so it starts at 0.0; mvLayout is set to Normal, which is also
            /// the enum's default value 0.
            /// </summary>
            public cVideo()
            {
                this.Bitrate = "";
                this.Bitdepth = "";
                this.Width = 0;
                this.Height = 0;
                this.Codec = "";
                this.Encoder_Library = "";
                this.is3D = false;
                this.isHDR = false;
                this.is4K = false;
                this.HDR_Format = "";
                this.VideoFormat = "";
                this.mvLayout = eVideo_Mediainfo_Layout.Normal;
            }

            public string Bitrate
            {
                get
                {
                    return _Bitrate;
                }
                set
                {
                    _Bitrate = value;
                }
            }

            public string Bitdepth
            {
                get
                {
                    return _Bitdepth;
                }
                set
                {
                    _Bitdepth = value;
                }
            }

            /// <summary>
            /// Width and Height are raw numbers; for example, setting Width to 3840 leaves is4K
            /// false until a caller sets it.
            /// </summary>
            public int Width
            {
                get
                {
                    return _Width;
                }
                set
                {
                    _Width = value;
                }
            }

            public int Height
            {
                get
                {
                    return _Height;
                }
                set
                {
                    _Height = value;
                }
            }

            public string Codec
            {
                get
                {
                    return _Codec;
                }
                set
                {
                    _Codec = value;
                }
            }

            /// <summary>
            /// A double allows fractional frame rates such as 23.976.
            /// </summary>
            public double fps
            {
                get
                {
                    return _fps;
                }
                set
                {
                    _fps = value;
                }
            }

            public string Encoder_Library
            {
                get
                {
                    return _Encoder_Library;
                }
                set
                {
                    _Encoder_Library = value;
                }
            }

            public bool is3D
            {
                get
                {
                    return _is3D;
                }
                set
                {
                    _is3D = value;
                }
            }

            public bool isHDR
            {
                get
                {
                    return _isHDR;
                }
                set
                {
                    _isHDR = value;
                }
            }

            public bool is4K
            {
                get
                {
                    return _is4K;
                }
                set
                {
                    _is4K = value;
                }
            }

            public string HDR_Format
            {
                get
                {
                    return _HDR_Format;
                }
                set
                {
                    _HDR_Format = value;
                }
            }

            public string VideoFormat
            {
                get
                {
                    return _VideoFormat;
                }
                set
                {
                    _VideoFormat = value;
                }
            }

            public eVideo_Mediainfo_Layout mvLayout
            {
                get
                {
                    return _mvLayout;
                }
                set
                {
                    _mvLayout = value;
                }
            }

            /// <summary>
            /// The members take the implicit values 0 to 4 in declaration order, so inserting or
            /// reordering members would shift the numbers that a numeric serialized form stores.
            /// </summary>
            public enum eVideo_Mediainfo_Layout
            {
                Normal,
                Side_by_Side,
                Half_Side_by_Side,
                Top_and_Bottom,
                Half_Top_and_Bottom
            }
        }

        /// <summary>
        /// One audio stream; an instance holds one entry of the outer Audio list.
        /// </summary>
        [Serializable()]
        public class cAudio
        {
            private string _Bitrate;
            private string _Codec;
            /// <summary>
            /// ChannelTyp and the Channels string are kept separately, and nothing syncs one to the
            /// other.
            /// </summary>
            private eChannels _ChannelTyp;
            private string _Channels;
            private string _Language;
            private int _Nr;

            /// <summary>
            /// Only Bitrate and Codec are set to empty strings. Channels and Language stay null, Nr
            /// stays 0, and ChannelTyp stays Unknown, since that member has the value 0.
            /// </summary>
            public cAudio()
            {
                this.Bitrate = "";
                this.Codec = "";
            }

            public string Bitrate
            {
                get
                {
                    return _Bitrate;
                }
                set
                {
                    _Bitrate = value;
                }
            }

            public string Codec
            {
                get
                {
                    return _Codec;
                }
                set
                {
                    _Codec = value;
                }
            }

            public eChannels ChannelTyp
            {
                get
                {
                    return _ChannelTyp;
                }
                set
                {
                    _ChannelTyp = value;
                }
            }

            public string Channels
            {
                get
                {
                    return _Channels;
                }
                set
                {
                    _Channels = value;
                }
            }

            public string Language
            {
                get
                {
                    return _Language;
                }
                set
                {
                    _Language = value;
                }
            }

            /// <summary>
            /// Nr is never set here and keeps its default 0 until a caller assigns it.
            /// </summary>
            public int Nr
            {
                get
                {
                    return _Nr;
                }
                set
                {
                    _Nr = value;
                }
            }

            /// <summary>
            /// The values are explicit, so reordering members does not change them; Unknown = 0
            /// makes it the value of any field that was never set.
            /// </summary>
            public enum eChannels
            {
                Unknown = 0,
                Mono = 1,
                Stereo = 2,
                Multichannel = 3,
            }
        }
    }
}
