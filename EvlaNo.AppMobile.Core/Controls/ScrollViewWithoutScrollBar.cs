/*
 * A ScrollView subtype with no members beyond the base constructor.
 */
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Controls
{
    public class ScrollViewWithoutScrollBar : ScrollView
    {
        public ScrollViewWithoutScrollBar() : base()
        {
        }
    }
}
