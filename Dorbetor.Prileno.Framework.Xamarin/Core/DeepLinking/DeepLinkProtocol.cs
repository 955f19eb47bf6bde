using System.Collections.Generic;

namespace Dorbetor.Prileno.Framework.Xamarin.Core.DeepLinking
{
    /// <summary>
    /// The scheme a link must start with (e.g. "app://") and the links it knows.
    /// </summary>
    public class DeepLinkProtocol
    {
        private readonly List<DeepLink> _deepLinks = new List<DeepLink>();

        public DeepLinkProtocol(string protocol)
        {
            Protocol = protocol;
        }

        public string Protocol { get; }

        public IEnumerable<DeepLink> DeepLinksList => _deepLinks;

        public DeepLinkProtocol Add(DeepLink deepLink)
        {
            _deepLinks.Add(deepLink);
            return this;
        }
    }
}
