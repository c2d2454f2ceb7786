/*
 * Copies a video file's path, size and last-write time into a record with fixed sample stream
 * details, stores it in a file with BinaryFormatter, then reads it back and prints the copy.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using MediaCollector;
using static MediaCollector.cVideo_Mediainfo;

// Usage: dotnet run --project example -- VIDEOFILE STOREFILE
var file = new FileInfo(args[0]);
var mediainfo = new cVideo_Mediainfo();
mediainfo.Filename = file.FullName;
mediainfo.FileSize = file.Length;
mediainfo.LastWriteTime = file.LastWriteTime;
// These stream values are fixed samples, so they are not read from the video file.
mediainfo.Video.Add(new cVideo { Width = 1920, Height = 1080, Codec = "AVC", fps = 25.0 });
mediainfo.Audio.Add(new cAudio { Codec = "AAC", ChannelTyp = cAudio.eChannels.Stereo, Channels = "2", Language = "en", Nr = 1 });

var formatter = new BinaryFormatter();
using (var store = File.Create(args[1]))
{
    formatter.Serialize(store, mediainfo);
}
cVideo_Mediainfo loaded;
// The using block has closed the write stream, so the same file can now be opened for reading.
using (var store = File.OpenRead(args[1]))
{
    loaded = (cVideo_Mediainfo)formatter.Deserialize(store);
}

// Everything printed comes from the deserialized copy.
Console.WriteLine($"{loaded.Filename}: {loaded.FileSize} bytes, last written {loaded.LastWriteTime}");
foreach (var video in loaded.Video)
{
    Console.WriteLine($"video: {video.Codec} {video.Width}x{video.Height} {video.fps} fps, layout {video.mvLayout}");
}
foreach (var audio in loaded.Audio)
{
    Console.WriteLine($"audio {audio.Nr}: {audio.Codec} {audio.ChannelTyp} ({audio.Channels} channels), {audio.Language}");
}
