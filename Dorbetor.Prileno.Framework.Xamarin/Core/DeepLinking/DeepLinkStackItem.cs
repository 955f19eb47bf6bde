using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorbetor.Prileno.Framework.Xamarin.Core.DeepLinking
{
    /// <summary>
    /// A page pushed on the main stack; its inner items are pushed inside it once it exists.
    /// </summary>
    public class DeepLinkStackItem : DeepLinkStackItemBase
    {
        private readonly List<DeepLinkStackItemInner> _stackItemInnerList = new List<DeepLinkStackItemInner>();

        public DeepLinkStackItem(Type viewModelType, Type viewModelParameterType = null)
            : base(viewModelType, viewModelParameterType)
        {
        }

        public override bool IsInner => false;

        public bool HasStackItemInner => _stackItemInnerList.Any();

        public IEnumerable<DeepLinkStackItemInner> StackItemInnerList => _stackItemInnerList;

        public DeepLinkStackItem AddInner(DeepLinkStackItemInner stackItemInner)
        {
            _stackItemInnerList.Add(stackItemInner);
            return this;
        }
    }
}
