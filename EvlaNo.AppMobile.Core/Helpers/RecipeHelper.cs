using System.IO;
using Xamarin.Forms;
using MediaFile = Plugin.Media.Abstractions.MediaFile;

namespace EvlaNo.AppMobile.Core.Helpers
{
    public static class RecipeHelper
    {
        /// <summary>
        /// use path for custom recipe image
        /// return null if path is invalid
        /// </summary>
        /// <returns></returns>
        public static ImageSource GetImageSourceFromPath(string path)
        {
            // Opening is deferred to the stream factory, so a bad path fails on load, not here.
            var mediaFile = new MediaFile(path, () => File.OpenRead(path));
            // Each image load calls GetStream again, opening a new file stream.
            return ImageSource.FromStream(() => mediaFile.GetStream());
        }
    }
}
