/*
 * Contract that registers a link protocol and turns a deep-link URI into the list of stack items
 * to push.
 */
using Dorbetor.Prileno.Framework.Xamarin.Core.DeepLinking;
using System;
using System.Collections.Generic;

namespace Dorbetor.Prileno.Framework.Xamarin.Services.Contracts
{
    public interface IDeepLinkService
    {
        void Configure(DeepLinkProtocol protocol);

        List<DeepLinkStackItemBase> GetStackItemsFromDeepLink(Uri deeplink);
    }
}
