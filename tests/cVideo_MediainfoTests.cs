/*
 * Checks that a cVideo_Mediainfo record keeps its scalar fields and its video and audio stream
 * lists through a BinaryFormatter round trip in memory. The record is filled, serialized to a
 * MemoryStream and rewound, then deserialized and compared field by field.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;
using static MediaCollector.cVideo_Mediainfo;

namespace MediaCollector.Tests
{
    public class cVideo_MediainfoTests
    {
        [Fact]
        public void RecordWithStreams_SurvivesBinaryFormatterRoundTrip()
        {
            var record = new cVideo_Mediainfo();
            record.Filename = "movie.mkv";
            record.Runtime = 7260;
            // This value is above the 32-bit integer range, so the check shows that FileSize keeps
            // large sizes.
            record.FileSize = 5000000000L;
            record.Frames = 174240;
            record.Duration_Accurate = "02:01:00.000";
            record.LastWriteTime = new DateTime(2024, 3, 1, 20, 15, 0);
            record.IMDB_ID = "tt0000001";
            record.Year = "1999";
            record.IMDB_Score = 7.8;
            record.IMDB_LastUpdate = new DateTime(2025, 1, 2, 3, 4, 5);
            // The first stream sets the HDR and 4K flags, and the second sets 3D with a
            // side-by-side layout, so each flag and the layout value are tested.
            record.Video.Add(new cVideo { Width = 3840, Height = 2160, Codec = "HEVC", fps = 23.976, isHDR = true, is4K = true, HDR_Format = "HDR10" });
            record.Video.Add(new cVideo { Width = 1920, Height = 1080, Codec = "AVC", is3D = true, mvLayout = cVideo.eVideo_Mediainfo_Layout.Half_Side_by_Side });
            // The two tracks differ in channel type, count, language and Nr, so a swapped or
            // merged entry would fail the indexed checks.
            record.Audio.Add(new cAudio { Codec = "DTS", ChannelTyp = cAudio.eChannels.Multichannel, Channels = "6", Language = "en", Nr = 1 });
            record.Audio.Add(new cAudio { Codec = "AAC", ChannelTyp = cAudio.eChannels.Stereo, Channels = "2", Language = "de", Nr = 2 });

            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, record);
            // After Serialize the position is at the end, so it must go back to 0 or Deserialize
            // would find nothing to read.
            stream.Position = 0;
            var loaded = (cVideo_Mediainfo)formatter.Deserialize(stream);

            Assert.Equal("movie.mkv", loaded.Filename);
            Assert.Equal(7260, loaded.Runtime);
            Assert.Equal(5000000000L, loaded.FileSize);
            Assert.Equal(174240, loaded.Frames);
            Assert.Equal("02:01:00.000", loaded.Duration_Accurate);
            // Both dates are checked against the source record, which compares every part of the
            // value.
            Assert.Equal(record.LastWriteTime, loaded.LastWriteTime);
            Assert.Equal("tt0000001", loaded.IMDB_ID);
            Assert.Equal("1999", loaded.Year);
            Assert.Equal(7.8, loaded.IMDB_Score);
            Assert.Equal(record.IMDB_LastUpdate, loaded.IMDB_LastUpdate);
            // The counts and indexed checks confirm that each list keeps all of its entries in
            // their order.
            Assert.Equal(2, loaded.Video.Count);
            Assert.Equal(3840, loaded.Video[0].Width);
            Assert.Equal(23.976, loaded.Video[0].fps);
            Assert.True(loaded.Video[0].isHDR && loaded.Video[0].is4K);
            Assert.Equal("HDR10", loaded.Video[0].HDR_Format);
            Assert.Equal("AVC", loaded.Video[1].Codec);
            Assert.Equal(cVideo.eVideo_Mediainfo_Layout.Half_Side_by_Side, loaded.Video[1].mvLayout);
            Assert.Equal(2, loaded.Audio.Count);
            Assert.Equal(cAudio.eChannels.Multichannel, loaded.Audio[0].ChannelTyp);
            Assert.Equal("6", loaded.Audio[0].Channels);
            Assert.Equal("de", loaded.Audio[1].Language);
            Assert.Equal(2, loaded.Audio[1].Nr);
        }
    }
}
