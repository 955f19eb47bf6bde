// Stand-in for DLToolkit.Forms.Controls.FlowListView (not served here): only the members EvlaNo's
// XAML sets. A StackLayout of rows (Grids of FlowColumnCount columns), one cell per item built from
// FlowColumnTemplate; a tap on a cell sets FlowLastTappedItem, then runs FlowItemTappedCommand.
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.Forms;

namespace DLToolkit.Forms.Controls
{
    /// <summary>
    /// Unlike DLToolkit's FlowListView, which derives from ListView, this stub is a StackLayout. It
    /// does not scroll on its own, and each Rebuild clears every row and builds one view for every
    /// item.
    /// </summary>
    public class FlowListView : StackLayout
    {
        public static readonly BindableProperty FlowItemsSourceProperty = BindableProperty.Create(nameof(FlowItemsSource), typeof(IEnumerable), typeof(FlowListView), null,
            propertyChanged: (b, o, n) => ((FlowListView)b).OnFlowItemsSourceChanged(o as IEnumerable, n as IEnumerable));

        public static readonly BindableProperty FlowColumnCountProperty = BindableProperty.Create(nameof(FlowColumnCount), typeof(int), typeof(FlowListView), 1,
            propertyChanged: (b, o, n) => ((FlowListView)b).Rebuild());

        public static readonly BindableProperty FlowColumnTemplateProperty = BindableProperty.Create(nameof(FlowColumnTemplate), typeof(DataTemplate), typeof(FlowListView), null,
            propertyChanged: (b, o, n) => ((FlowListView)b).Rebuild());

        public static readonly BindableProperty FlowItemTappedCommandProperty = BindableProperty.Create(nameof(FlowItemTappedCommand), typeof(ICommand), typeof(FlowListView), null);

        public static readonly BindableProperty FlowLastTappedItemProperty = BindableProperty.Create(nameof(FlowLastTappedItem), typeof(object), typeof(FlowListView), null, BindingMode.OneWayToSource);

        /// <summary>
        /// HasUnevenRows and SeparatorVisibility are only stored in this stub, so rows take their
        /// natural height and no separators are drawn. In the library, the ListView base class
        /// applies both.
        /// </summary>
        public static readonly BindableProperty HasUnevenRowsProperty = BindableProperty.Create(nameof(HasUnevenRows), typeof(bool), typeof(FlowListView), false);

        public static readonly BindableProperty SeparatorVisibilityProperty = BindableProperty.Create(nameof(SeparatorVisibility), typeof(SeparatorVisibility), typeof(FlowListView), SeparatorVisibility.Default);

        public FlowListView()
        {
            Spacing = 0;
        }

        public IEnumerable FlowItemsSource
        {
            get { return (IEnumerable)GetValue(FlowItemsSourceProperty); }
            set { SetValue(FlowItemsSourceProperty, value); }
        }

        public int FlowColumnCount
        {
            get { return (int)GetValue(FlowColumnCountProperty); }
            set { SetValue(FlowColumnCountProperty, value); }
        }

        public DataTemplate FlowColumnTemplate
        {
            get { return (DataTemplate)GetValue(FlowColumnTemplateProperty); }
            set { SetValue(FlowColumnTemplateProperty, value); }
        }

        public ICommand FlowItemTappedCommand
        {
            get { return (ICommand)GetValue(FlowItemTappedCommandProperty); }
            set { SetValue(FlowItemTappedCommandProperty, value); }
        }

        public object FlowLastTappedItem
        {
            get { return GetValue(FlowLastTappedItemProperty); }
            set { SetValue(FlowLastTappedItemProperty, value); }
        }

        public bool HasUnevenRows
        {
            get { return (bool)GetValue(HasUnevenRowsProperty); }
            set { SetValue(HasUnevenRowsProperty, value); }
        }

        public SeparatorVisibility SeparatorVisibility
        {
            get { return (SeparatorVisibility)GetValue(SeparatorVisibilityProperty); }
            set { SetValue(SeparatorVisibilityProperty, value); }
        }

        // What a tap on an item's cell does; public so a host or test can tap without a renderer.
        public void FlowPerformTap(object item)
        {
            FlowLastTappedItem = item;
            ICommand command = FlowItemTappedCommand;
            if (command != null && command.CanExecute(item))
            {
                command.Execute(item);
            }
        }

        private void OnFlowItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
        {
            if (oldItems is INotifyCollectionChanged oldObservable)
            {
                oldObservable.CollectionChanged -= OnCollectionChanged;
            }
            if (newItems is INotifyCollectionChanged newObservable)
            {
                newObservable.CollectionChanged += OnCollectionChanged;
            }
            Rebuild();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Rebuild();
        }

        private void Rebuild()
        {
            Children.Clear();
            if (FlowItemsSource == null || FlowColumnTemplate == null)
            {
                return;
            }
            int columns = FlowColumnCount < 1 ? 1 : FlowColumnCount;
            Grid row = null;
            int column = 0;
            foreach (object item in FlowItemsSource)
            {
                if (row == null)
                {
                    row = new Grid { ColumnSpacing = 0, RowSpacing = 0 };
                    for (int i = 0; i < columns; i++)
                    {
                        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    }
                    Children.Add(row);
                }
                View cell = CreateCell(item);
                if (cell != null)
                {
                    Grid.SetColumn(cell, column);
                    row.Children.Add(cell);
                }
                column++;
                if (column == columns)
                {
                    row = null;
                    column = 0;
                }
            }
        }

        private View CreateCell(object item)
        {
            DataTemplate template = FlowColumnTemplate;
            if (template is DataTemplateSelector selector)
            {
                template = selector.SelectTemplate(item, this);
            }
            object content = template?.CreateContent();
            View cell = content as View ?? (content as ViewCell)?.View;
            if (cell == null)
            {
                return null;
            }
            cell.BindingContext = item;
            cell.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => FlowPerformTap(item)) });
            return cell;
        }
    }
}
