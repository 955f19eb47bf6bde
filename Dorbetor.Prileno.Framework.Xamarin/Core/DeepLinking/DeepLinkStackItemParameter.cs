namespace Dorbetor.Prileno.Framework.Xamarin.Core.DeepLinking
{
    /// <summary>
    /// A query-string key and the value the last link gave it (null when missing).
    /// </summary>
    public class DeepLinkStackItemParameter
    {
        public DeepLinkStackItemParameter(string key)
        {
            Key = key;
        }

        public string Key { get; }

        public string Value { get; set; }
    }
}
