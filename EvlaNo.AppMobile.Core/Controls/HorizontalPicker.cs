/*
 * Turns a horizontal scroll view into a picker. The selected index lives in the two-way bindable
 * Position. Setting Position, or tapping an item, scrolls that item to the center and moves the
 * highlight style onto it. When the user scrolls, each Scrolled event restarts a one-shot timer.
 * Once 200 ms pass with the offset unchanged, the item under the viewport center becomes the new
 * Position, which snaps it to the center. A flag raised during programmatic scrolls keeps those
 * scrolls from restarting the timer.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Timers;
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class HorizontalPicker : ScrollViewWithoutScrollBar
    {
        #region Properties

        /// <summary>
        /// TwoWay by default, so selections made by tapping or by scroll snapping flow back to a
        /// bound source. -1 means no item is selected yet.
        /// </summary>
        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(propertyName: "Position",
                                   returnType: typeof(int),
                                   declaringType: typeof(HorizontalPicker),
                                   defaultValue: -1,
                                   defaultBindingMode: BindingMode.TwoWay,
                                   propertyChanged: Position_PropertyChanged);
        /// <summary>
        /// Reapplied to the previously highlighted item when another item is highlighted; if it is
        /// null, the old item keeps its highlight style.
        /// </summary>
        public static readonly BindableProperty DefaultStyleProperty =
            BindableProperty.Create(propertyName: "DefaultStyle",
                                   returnType: typeof(Style),
                                   declaringType: typeof(HorizontalPicker),
                                   defaultValue: default(Style));
        /// <summary>
        /// Applied to the centered item; if it is null, no item is styled and _displayedView is
        /// left unchanged.
        /// </summary>
        public static readonly BindableProperty HighLightStyleProperty =
            BindableProperty.Create(propertyName: "HighLightStyle",
                                   returnType: typeof(Style),
                                   declaringType: typeof(HorizontalPicker),
                                   defaultValue: default(Style));


        /// <summary>
        /// The item that currently carries HighLightStyle, so the next selection can restore
        /// DefaultStyle on it.
        /// </summary>
        private View _displayedView;
        private Timer _timer;
        /// <summary>
        /// ScrollX captured at the latest user scroll; TimedEvent compares it with the live ScrollX
        /// to decide that scrolling has settled.
        /// </summary>
        private double _lastScrollPosition;

        private const int CONST_TRIGGER_MILLISECONDS_WITHOUT_SCROLL = 200;
        private bool _mustAdjustPosition = true;
        /// <summary>
        /// True while DisplayItemAtPosition is scrolling, so Event_Scrolled ignores the scroll
        /// events it causes and no snap cycle starts.
        /// </summary>
        private bool _isScrollprogrammaticallyChanged = false;
        private ItemsStack _containerItemStack;
        #endregion


        #region Constructor
        public HorizontalPicker()
        {
            _timer = new Timer();
            // One-shot: it fires once per quiet period instead of repeating every 200 ms.
            _timer.AutoReset = false;
            _timer.Interval = CONST_TRIGGER_MILLISECONDS_WITHOUT_SCROLL;

            // Elapsed comes on a pool thread; the layout is read and Position set on the main thread.
            _timer.Elapsed += (s, e) => Device.BeginInvokeOnMainThread(() => TimedEvent(s, e));
            _lastScrollPosition = 0;

            this.Scrolled += Event_Scrolled;
        }
        #endregion

        /// <summary>
        /// Assigning a stack makes it the scroll content, and every child added later gets a tap
        /// recognizer that selects it.
        /// </summary>
        public ItemsStack ContainerItemStack
        {
            get
            {
                return _containerItemStack;
            }
            set
            {
                _containerItemStack = value;
                if (value != null)
                {
                    this.Content = value;
                    value.ChildAdded += (s, a) =>
                    {
                        if (a != null)
                        {
                            View item = (a.Element as View);
                            if (item != null)
                            {
                                TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                                tapGestureRecognizer.Tapped += (s2, a2) =>
                                {
                                    // Reads the index at tap time, so it stays correct if children
                                    // are inserted or removed after the recognizer was attached.
                                    if (s2 is View && value.Children.Contains(s2))
                                    {
                                        this.Position = value.Children.IndexOf((View)s2);
                                    }
                                };
                                item.GestureRecognizers.Add(tapGestureRecognizer);
                                // Centers the selected item as soon as it exists: with Position 2,
                                // the third child added brings Count to 3 and triggers the scroll.
                                if (value.Children.Count == this.Position + 1)
                                {
                                    this.DisplayItemAtPosition(Position);
                                }
                            }
                        }
                    };
                }
            }
        }
        public int Position
        {
            get { return (int)GetValue(PositionProperty); }
            set
            {
                // Update bindable value
                SetValue(PositionProperty, value);
                this.DisplayItemAtPosition(value);
            }
        }

        private static void Position_PropertyChanged(BindableObject source, object oldValue, object newValue)
        {
            if (source is HorizontalPicker)
            {
                ((HorizontalPicker)source).DisplayItemAtPosition(newValue);
            }
        }

        public Style DefaultStyle
        {
            get { return (Style)GetValue(DefaultStyleProperty); }
            set { SetValue(DefaultStyleProperty, value); }
        }

        public Style HighLightStyle
        {
            get { return (Style)GetValue(HighLightStyleProperty); }
            set { SetValue(HighLightStyleProperty, value); }
        }

        /// <summary>
        /// Takes object because the property-changed callback supplies the new value untyped;
        /// anything that is not an int below Children.Count only toggles the flag.
        /// </summary>
        public void DisplayItemAtPosition(object newValue)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                _isScrollprogrammaticallyChanged = true;
                if (this.ContainerItemStack != null && this.ContainerItemStack.Children != null && newValue is int && this.ContainerItemStack.Children.Count > (int)newValue)
                {
                    // This is required to bypass few quirks associated with Xamarin.Forms Dynamic Row size :
                    // ScrollToAsync only display the top of the target element
                    // So we wait for the page to be fully refreshed before trying to center our item
                    await Task.Yield();
                    View viewToCenter = this.ContainerItemStack.Children[(int)newValue];
                    await this.ScrollToAsync(viewToCenter, ScrollToPosition.Center, false);

                    if (DefaultStyle != null && _displayedView != null)
                    {
                        this._displayedView.Style = DefaultStyle;
                    }
                    if (HighLightStyle != null && viewToCenter != null)
                    {
                        _displayedView = viewToCenter;
                        this._displayedView.Style = HighLightStyle;
                    }
                }

                // Cleared only after the awaited scroll has finished, so scroll events raised
                // while animating stay suppressed.
                _isScrollprogrammaticallyChanged = false;
            });
        }

        private void Event_Scrolled(object sender, ScrolledEventArgs e)
        {
            if (!_isScrollprogrammaticallyChanged)
            {
                // Stop then Start restarts the 200 ms countdown, so the timer fires only after
                // scroll events stop arriving.
                if (_timer.Enabled)
                {
                    _timer.Stop();
                }
                _timer.Start();
                _lastScrollPosition = e.ScrollX;
            }
        }

        private void TimedEvent(Object sender, EventArgs eventArgs)
        {
            // Equal offsets mean no scrolling since the last event. _mustAdjustPosition is cleared
            // around the Position assignment below.
            if (_mustAdjustPosition && this.ScrollX == _lastScrollPosition && this.ContainerItemStack?.Children != null)
            {
                // Horizontal coordinate in content space at the middle of the viewport, e.g.
                // ScrollX 60 with Width 200 gives 160.
                var viewCenter = _lastScrollPosition + this.Width / 2;
                for (int i = 0; i < this.ContainerItemStack.Children.Count; i++)
                {
                    var child = this.ContainerItemStack.Children[i];
                    if (child != null)
                    {
                        var halfSeparator = ContainerItemStack.Spacing / 2;
                        // Each item owns its own span widened by half the spacing on each side;
                        // with Spacing 10, X 100 and Width 80 that is [95, 185), so center 160
                        // picks it. The first item also takes centers left of its span, and the
                        // last item takes centers right of its span.
                        if ((i == 0 && child.X - halfSeparator >= viewCenter) || (i == this.ContainerItemStack.Children.Count - 1 && viewCenter >= child.X + child.Width + halfSeparator) || (child.X - halfSeparator <= viewCenter && viewCenter < child.X + child.Width + halfSeparator))
                        {
                            _mustAdjustPosition = false;
                            Position = i;
                            _mustAdjustPosition = true;
                        }
                    }
                }
            }
        }
    }
}
