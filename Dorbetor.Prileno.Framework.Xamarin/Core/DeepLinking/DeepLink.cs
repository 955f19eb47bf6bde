/*
 * Holds one deep link and the ordered pages it opens. It is built fluently: each Add method
 * appends only when its condition is true and returns the same instance, so calls chain.
 */
using System.Collections.Generic;

namespace Dorbetor.Prileno.Framework.Xamarin.Core.DeepLinking
{
    /// <summary>
    /// One link, matched on the URI host, and the pages it stacks from bottom to top.
    /// </summary>
    public class DeepLink
    {
        /// <summary>
        /// Insertion order is push order, and main and inner items share this one list.
        /// </summary>
        private readonly List<DeepLinkStackItemBase> _stackItems = new List<DeepLinkStackItemBase>();

        public DeepLink(string link)
        {
            Link = link;
        }

        public string Link { get; }

        public IEnumerable<DeepLinkStackItemBase> StackItems => _stackItems;

        /// <summary>
        /// Main-stack items have only this conditional form, so pass true to add one
        /// unconditionally.
        /// </summary>
        public DeepLink AddIf(bool condition, DeepLinkStackItem stackItem)
        {
            if (condition)
                _stackItems.Add(stackItem);
            return this;
        }

        public DeepLink AddInner(DeepLinkStackItemInner stackItem) => AddInnerIf(true, stackItem);

        public DeepLink AddInnerIf(bool condition, DeepLinkStackItemInner stackItem)
        {
            if (condition)
                _stackItems.Add(stackItem);
            return this;
        }
    }
}
