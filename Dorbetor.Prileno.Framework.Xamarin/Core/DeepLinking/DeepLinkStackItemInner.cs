using System;

namespace Dorbetor.Prileno.Framework.Xamarin.Core.DeepLinking
{
    /// <summary>
    /// A page pushed inside the current parent (the nested navigation page of a tab).
    /// </summary>
    public class DeepLinkStackItemInner : DeepLinkStackItemBase
    {
        public DeepLinkStackItemInner(Type viewModelType, Type viewModelParameterType = null)
            : base(viewModelType, viewModelParameterType)
        {
        }

        public override bool IsInner => true;

        public DeepLinkStackItemInner Add(DeepLinkStackItemParameter parameter)
        {
            _parameters.Add(parameter);
            return this;
        }
    }
}
