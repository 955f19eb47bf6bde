// Stand-in for CarouselView.FormsPlugin (not served here): only the members EvlaNo calls or its
// XAML sets. Shows the item at Position, built from ItemTemplate, as this view's Content.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public enum CarouselViewOrientation
    {
        Horizontal,
        Vertical
    }

    public enum IndicatorsShape
    {
        Circle,
        Square
    }

    public class PositionSelectedEventArgs : EventArgs
    {
        public int NewValue { get; set; }
    }

    public class CarouselViewControl : ContentView
    {
        /// <summary>
        /// In this stub, Orientation, InterPageSpacing and AnimateTransition are only stored and
        /// never read. The view shows one item as its Content, with no swiping, spacing or animated
        /// transition. The plugin, by contrast, lets the user swipe between pages along this
        /// orientation.
        /// </summary>
        public static readonly BindableProperty OrientationProperty = BindableProperty.Create(nameof(Orientation), typeof(CarouselViewOrientation), typeof(CarouselViewControl), CarouselViewOrientation.Horizontal);

        public static readonly BindableProperty InterPageSpacingProperty = BindableProperty.Create(nameof(InterPageSpacing), typeof(int), typeof(CarouselViewControl), 0);

        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((CarouselViewControl)b).OnPositionChanged());

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl), null,
            propertyChanged: (b, o, n) => ((CarouselViewControl)b).OnItemsSourceChanged(o as IEnumerable, n as IEnumerable));

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselViewControl), null,
            propertyChanged: (b, o, n) => ((CarouselViewControl)b).ShowCurrent());

        /// <summary>
        /// ShowIndicators, IndicatorsShape and CurrentPageIndicatorTintColor are only stored here,
        /// so this stub never draws page indicators. The plugin draws them when ShowIndicators is
        /// true.
        /// </summary>
        public static readonly BindableProperty ShowIndicatorsProperty = BindableProperty.Create(nameof(ShowIndicators), typeof(bool), typeof(CarouselViewControl), false);

        public static readonly BindableProperty IndicatorsShapeProperty = BindableProperty.Create(nameof(IndicatorsShape), typeof(IndicatorsShape), typeof(CarouselViewControl), IndicatorsShape.Circle);

        public static readonly BindableProperty CurrentPageIndicatorTintColorProperty = BindableProperty.Create(nameof(CurrentPageIndicatorTintColor), typeof(Color), typeof(CarouselViewControl), Color.Default);

        public static readonly BindableProperty AnimateTransitionProperty = BindableProperty.Create(nameof(AnimateTransition), typeof(bool), typeof(CarouselViewControl), true);

        private object _shownItem;
        private DataTemplate _shownTemplate;

        public event EventHandler<PositionSelectedEventArgs> PositionSelected;

        public CarouselViewOrientation Orientation
        {
            get { return (CarouselViewOrientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public int InterPageSpacing
        {
            get { return (int)GetValue(InterPageSpacingProperty); }
            set { SetValue(InterPageSpacingProperty, value); }
        }

        public int Position
        {
            get { return (int)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public bool ShowIndicators
        {
            get { return (bool)GetValue(ShowIndicatorsProperty); }
            set { SetValue(ShowIndicatorsProperty, value); }
        }

        public IndicatorsShape IndicatorsShape
        {
            get { return (IndicatorsShape)GetValue(IndicatorsShapeProperty); }
            set { SetValue(IndicatorsShapeProperty, value); }
        }

        public Color CurrentPageIndicatorTintColor
        {
            get { return (Color)GetValue(CurrentPageIndicatorTintColorProperty); }
            set { SetValue(CurrentPageIndicatorTintColorProperty, value); }
        }

        public bool AnimateTransition
        {
            get { return (bool)GetValue(AnimateTransitionProperty); }
            set { SetValue(AnimateTransitionProperty, value); }
        }

        private void OnItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
        {
            if (oldItems is INotifyCollectionChanged oldObservable)
            {
                oldObservable.CollectionChanged -= OnCollectionChanged;
            }
            if (newItems is INotifyCollectionChanged newObservable)
            {
                newObservable.CollectionChanged += OnCollectionChanged;
            }
            int position = Position;
            if (!KeepInRange())
            {
                ShowCurrent();
            }
            if (newItems != null && position == Position)
            {
                RaisePositionSelected();
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!KeepInRange())
            {
                ShowCurrent();
            }
        }

        private void OnPositionChanged()
        {
            if (!KeepInRange())
            {
                ShowCurrent();
                RaisePositionSelected();
            }
        }

        // Moves Position into 0..Count-1 when there are items; returns true if it changed it (the
        // change then shows the item and raises PositionSelected itself).
        private bool KeepInRange()
        {
            int count = ItemsSource?.Cast<object>().Count() ?? 0;
            if (count == 0)
            {
                return false;
            }
            int position = Math.Max(0, Math.Min(Position, count - 1));
            if (position == Position)
            {
                return false;
            }
            Position = position;
            return true;
        }

        private void ShowCurrent()
        {
            object item = null;
            bool hasItem = false;
            if (ItemsSource != null && Position >= 0)
            {
                foreach (object candidate in ItemsSource.Cast<object>().Skip(Position).Take(1))
                {
                    item = candidate;
                    hasItem = true;
                }
            }
            DataTemplate template = ItemTemplate;
            if (template is DataTemplateSelector selector && hasItem)
            {
                template = selector.SelectTemplate(item, this);
            }
            if (!hasItem || template == null)
            {
                _shownItem = null;
                _shownTemplate = null;
                Content = null;
                return;
            }
            if (Content != null && ReferenceEquals(item, _shownItem) && template == _shownTemplate)
            {
                return;
            }
            object content = template.CreateContent();
            View view = content as View ?? (content as ViewCell)?.View;
            if (view != null)
            {
                view.BindingContext = item;
            }
            _shownItem = item;
            _shownTemplate = template;
            Content = view;
        }

        private void RaisePositionSelected()
        {
            PositionSelected?.Invoke(this, new PositionSelectedEventArgs { NewValue = Position });
        }
    }
}
