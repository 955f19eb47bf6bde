// Stand-in for Xam.Plugin.Media (not served here): only the members EvlaNo calls.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();
    }

    // The "camera" and the "gallery" are an image file given by path: SourcePath when set, else a
    // line read from Console.In. No path, or a path to no file, means the user cancelled (null).
    public class MediaImplementation
    {
        public string SourcePath { get; set; }

        private static readonly string StorageFolder = Path.Combine(Path.GetTempPath(), "Plugin.Media");

        public bool IsCameraAvailable { get; set; } = true;
        public bool IsTakePhotoSupported { get; set; } = true;
        public bool IsPickPhotoSupported { get; set; } = true;

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            var folder = Path.Combine(StorageFolder, "Pictures", options.Directory ?? string.Empty);
            return Task.Run(() => Store(folder, options.Name));
        }

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            return Task.Run(() => Store(Path.Combine(StorageFolder, "Picked"), null));
        }

        private MediaFile Store(string folder, string name)
        {
            var source = SourcePath;
            if (source == null)
            {
                Console.Out.WriteLine("Photo file path (empty = cancel):");
                source = Console.In.ReadLine()?.Trim().Trim('"');
            }
            if (string.IsNullOrEmpty(source) || !File.Exists(source))
            {
                return null;
            }
            if (string.IsNullOrWhiteSpace(name))
            {
                name = Path.GetFileName(source);
            }
            else if (!Path.HasExtension(name))
            {
                name += Path.GetExtension(source);
            }
            try
            {
                Directory.CreateDirectory(folder);
                var target = Path.Combine(folder, name);
                for (var i = 1; File.Exists(target); i++)
                {
                    target = Path.Combine(folder, $"{Path.GetFileNameWithoutExtension(name)}_{i}{Path.GetExtension(name)}");
                }
                File.Copy(source, target);
                return new MediaFile(target, () => File.OpenRead(target));
            }
            catch (UnauthorizedAccessException e)
            {
                throw new MediaPermissionException(e.Message, e);
            }
        }
    }
}
