// Stand-in for Xam.Plugin.Media (not served here): only the members EvlaNo calls.
using System;
using System.IO;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Small,
        Medium,
        Large,
        Full
    }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
        public bool SaveToAlbum { get; set; }
        public PhotoSize PhotoSize { get; set; }
        public int CompressionQuality { get; set; }
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
        public int CompressionQuality { get; set; }
    }

    public class MediaFile
    {
        private readonly Func<Stream> _streamGetter;

        public MediaFile(string path, Func<Stream> streamGetter)
        {
            Path = path;
            _streamGetter = streamGetter;
        }

        public string Path { get; }

        // A new stream on each call.
        public Stream GetStream()
        {
            return _streamGetter();
        }
    }

    public class MediaPermissionException : Exception
    {
        public MediaPermissionException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
