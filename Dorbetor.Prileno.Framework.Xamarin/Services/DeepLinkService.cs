/*
 * Turns an incoming deep-link URI into the list of stack items configured for it in a
 * DeepLinkProtocol. A link is recognised when its text starts with the protocol prefix and its
 * host matches a DeepLink's Link. Each configured stack item and each of its inner items gets its
 * parameters filled from the URI query string and then has InitParam called. Configure must set
 * Protocol before GetStackItemsFromDeepLink is called, and unrecognised links yield null.
 */
using Dorbetor.Prileno.Framework.Xamarin.Core.DeepLinking;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Dorbetor.Prileno.Framework.Xamarin.Services
{
    public class DeepLinkService : IDeepLinkService
    {

        #region PROPERTIES
        public DeepLinkProtocol Protocol { get; set; }
        #endregion

        #region PUBLIC METHODS

        public void Configure(DeepLinkProtocol protocol)
        {
            Protocol = protocol;
        }

        public List<DeepLinkStackItemBase> GetStackItemsFromDeepLink(Uri deeplink)
        {
            if (deeplink.ToString().StartsWith(Protocol.Protocol))
            {
                DeepLink dl = Protocol.DeepLinksList.FirstOrDefault(link => link.Link == deeplink.Host);
                string query = deeplink.Query;
                var queryDictionary = HttpUtility.ParseQueryString(query);

                if (dl != null)
                {
                    List<DeepLinkStackItemBase> stackItemsList = new List<DeepLinkStackItemBase>();

                    foreach (var stackItem in dl.StackItems)
                    {
                        if (stackItem.DeepLinkStackItemParametersList.Any())
                        {
                            foreach (var param in stackItem.DeepLinkStackItemParametersList)
                            {
                                // Query values are matched by parameter key; a key absent from the
                                // query sets Value to null, because the parsed collection returns
                                // null for missing keys.
                                param.Value = queryDictionary[param.Key];
                            }
                        }

                        if (stackItem is DeepLinkStackItem dsi && dsi.HasStackItemInner)
                        {
                            foreach (var innerStackItem in dsi.StackItemInnerList)
                            {
                                if (innerStackItem.DeepLinkStackItemParametersList.Any())
                                {
                                    foreach (var param in innerStackItem.DeepLinkStackItemParametersList)
                                    {
                                        param.Value = queryDictionary[param.Key];
                                    }
                                }

                                // Inner items are initialised before their parent's own InitParam
                                // runs.
                                innerStackItem.InitParam();
                            }
                        }

                        stackItem.InitParam();
                        stackItemsList.Add(stackItem);
                    }

                    return stackItemsList;
                }
            }

            return null;
        }

        #endregion
    }
}
