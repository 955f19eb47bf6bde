/*
 * Provides the XAML Translate markup extension, which looks up a Labels resource key in a chosen
 * culture. On iOS and Android, the constructor takes the culture from the stored "Language"
 * application property. If that fails, it uses the thread culture when that is one of the API's
 * available languages, and fr-FR otherwise, then saves the choice back in underscore form.
 * ProvideValue returns the translation, or the key itself when none exists.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using EvlaNo.AppMobile.Core.Configuration;
using EvlaNo.AppMobile.Core.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Extensions
{
    // You exclude the 'Extension' suffix when using in Xaml markup
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        readonly CultureInfo _ci = null;
        static readonly string _resourceId = typeof(Labels).FullName;
        /// <summary>
        /// The ResourceManager is created on first lookup and shared by all instances. It reads the
        /// Labels resources from this assembly.
        /// </summary>
        private static readonly Lazy<ResourceManager> _resMgr = new Lazy<ResourceManager>(() => new ResourceManager(_resourceId, typeof(TranslateExtension).GetTypeInfo().Assembly));
        public string Text { get; set; }

        public TranslateExtension()
        {
            // On other platforms _ci stays null, so GetString falls back to the current UI
            // culture.
            if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
            {
                if (Application.Current.Properties.ContainsKey("Language"))
                {
                    try
                    {
                        var language = Application.Current.Properties["Language"].ToString();
                        // Stored names use underscores, as in fr_FR, while CultureInfo expects
                        // hyphens.
                        language = language.Replace('_', '-');
                        _ci = new CultureInfo(language);
                        Labels.Culture = _ci; // set the Culture for the resources
                    }
                    catch (Exception e)
                    {
                        // A stored name that CultureInfo rejects is logged and leaves _ci null, so
                        // the fallback below runs.
                        Console.WriteLine("BTM : TranslateExtension : Une erreur est survenue lors de la sélection de la langue. Impossible de créer une CultureInfo avec la valeur : " + Application.Current.Properties["Language"] + " Erreur : " + e);
                    }
                }

                if (_ci == null)
                {
                    // On this path Labels.Culture is left unchanged; only _ci carries the culture
                    // into lookups.
                    _ci = Thread.CurrentThread.CurrentCulture;
                    if (_ci == null || !Consts.CONST_API_USER_AVAILABLE_LANGS.ContainsValue(_ci.Name.Replace('-', '_')))
                    {
                        _ci = new CultureInfo("fr_FR".Replace('_', '-'));
                    }
                    // The chosen name is saved back with underscores, so later instances read it
                    // from the property instead of recomputing it.
                    Application.Current.Properties.AddOrUpdate("Language", _ci.Name.Replace('-', '_'));
                }
            }
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return string.Empty;
            
            string translation = _resMgr.Value.GetString(Text, _ci);

            //Fallback to te string if the translation doesn't exist
            if (translation == null)
            {
                translation = Text;

                // ThrowIfDebug is marked Conditional("DEBUG"), so release builds drop the call and
                // return the key silently. Debug builds with a debugger attached throw on a
                // missing key.
                if (Debugger.IsAttached)
                    ThrowIfDebug();
            }
            return translation;
        }

        [Conditional("DEBUG")]
        void ThrowIfDebug()
        {
            throw new ArgumentException(
              $"Key '{Text}' was not found in resources '{_resourceId}' for culture '{_ci.Name}'.",
              "Text");
        }
    }
}
