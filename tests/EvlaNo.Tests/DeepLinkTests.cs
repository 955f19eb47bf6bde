using System;
using System.Linq;
using Dorbetor.Prileno.Framework.Xamarin.Core.DeepLinking;
using Dorbetor.Prileno.Framework.Xamarin.Services;
using Xunit;

namespace EvlaNo.Tests
{
    public class DeepLinkTests
    {
        private class HomeVm { }
        private class ListVm { }
        private class DetailVm { }
        private class DetailParam
        {
            public int TypeId { get; set; }
            public int SelectedId { get; set; }
        }

        /// <summary>
        /// Only one of the two conditional branches applies. False adds the home stack item and
        /// true adds just the inner detail item, and both map TypeId and SelectedId onto
        /// DetailParam.
        /// </summary>
        private static DeepLinkService Configure(bool isInitialized)
        {
            var service = new DeepLinkService();
            service.Configure(new DeepLinkProtocol("app://")
                .Add(new DeepLink("detail")
                    .AddIf(!isInitialized, new DeepLinkStackItem(typeof(HomeVm))
                        .AddInner(new DeepLinkStackItemInner(typeof(ListVm)))
                        .AddInner(new DeepLinkStackItemInner(typeof(DetailVm), typeof(DetailParam))
                            .Add(new DeepLinkStackItemParameter("TypeId"))
                            .Add(new DeepLinkStackItemParameter("SelectedId"))))
                    .AddInnerIf(isInitialized, new DeepLinkStackItemInner(typeof(DetailVm), typeof(DetailParam))
                        .Add(new DeepLinkStackItemParameter("TypeId"))
                        .Add(new DeepLinkStackItemParameter("SelectedId")))));
            return service;
        }

        [Fact]
        public void ColdStartLinkStacksHomeWithInnerPagesAndTypedParameter()
        {
            var items = Configure(false).GetStackItemsFromDeepLink(new Uri("app://detail?TypeId=3&SelectedId=12"));

            var home = Assert.IsType<DeepLinkStackItem>(Assert.Single(items));
            Assert.False(home.IsInner);
            Assert.False(home.HasParameter);
            Assert.Equal(new[] { typeof(ListVm), typeof(DetailVm) }, home.StackItemInnerList.Select(i => i.ViewModelType));
            var detail = home.StackItemInnerList.Last();
            Assert.True(detail.IsInner && detail.HasParameter);
            var param = Assert.IsType<DetailParam>(detail.Parameter);
            Assert.Equal((3, 12), (param.TypeId, param.SelectedId));
        }

        [Fact]
        public void RunningAppLinkGivesOneInnerItemRebuiltOnEachLink()
        {
            var service = Configure(true);
            var first = service.GetStackItemsFromDeepLink(new Uri("app://detail?TypeId=1&SelectedId=2")).Single().Parameter;
            // This link leaves out SelectedId, so that property keeps the int default of 0, which
            // gives the (5, 0) checked below.
            var item = Assert.Single(service.GetStackItemsFromDeepLink(new Uri("app://detail?TypeId=5")));

            Assert.True(item.IsInner);
            Assert.Equal(typeof(DetailParam), item.ViewModelParameterType);
            // NotSame shows that each call builds a new parameter object instead of reusing the
            // one from the first link.
            Assert.NotSame(first, item.Parameter);
            Assert.Equal((5, 0), (((DetailParam)item.Parameter).TypeId, ((DetailParam)item.Parameter).SelectedId));
        }

        [Theory]
        [InlineData("app://unknown?TypeId=1")]
        [InlineData("other://detail?TypeId=1")]
        public void UnknownHostOrSchemeGivesNull(string link)
        {
            Assert.Null(Configure(true).GetStackItemsFromDeepLink(new Uri(link)));
        }
    }
}
