/*
 * A user profile from JSON where display_name fills DisplayName; DownloadedImage holds a
 * Xamarin.Forms ImageSource, unlike the Image string.
 */
using Newtonsoft.Json;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Models
{
    public class User
    {
        public string Login { get; set; }

        public string Name { get; set; }

        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        public string Image { get; set; }

        public ImageSource DownloadedImage { get; set; }

        public string Lang { get; set; }
    }
}
