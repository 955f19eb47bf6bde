using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Dorbetor.Prileno.Framework.Xamarin.Extensions
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        #region ATTRIBUTES

        private static string _resourceId;
        private static Lazy<ResourceManager> _resMgr;

        private readonly CultureInfo _ci;

        #endregion ATTRIBUTES

        #region PROPERTIES

        public string Text { get; set; }

        #endregion PROPERTIES

        #region LIFECYCLE

        public TranslateExtension()
        {
            _ci = Thread.CurrentThread.CurrentCulture;
        }

        #endregion LIFECYCLE

        #region PUBLIC METHODS

        public static void Init<TResourceType>()
        {
            var resourceType = typeof(TResourceType);
            _resourceId = resourceType.FullName;
            _resMgr = new Lazy<ResourceManager>(() => new ResourceManager(_resourceId, resourceType.Assembly));
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            var ret = string.Empty;
            if (Text != null)
            {
                ret = _resMgr.Value.GetString(Text, _ci);

                if (ret == null)
                {
                    ret = Text;
#if DEBUG
                    ThrowIfDebug();
#endif
                }
            }
            return ret;
        }

        #endregion PUBLIC METHODS

        #region PRIVATE METHODS

        [Conditional("DEBUG")]
        private void ThrowIfDebug()
        {
            throw new ArgumentException("Key '" + Text + "' was not found in resources '" + _resourceId + "' for culture '" + _ci.Name + "'.");
        }

        #endregion PRIVATE METHODS

    }
}
