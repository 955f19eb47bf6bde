/*
 * Renders a bindable list as a stack of template views. Setting ItemsSource or ItemTemplate
 * rebuilds all children. An observable source is also followed through CollectionChanged, and the
 * handler moves from the old source to the new one. Every change, of any kind, clears and
 * recreates all children instead of patching them.
 */
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Controls
{
    /// <summary>
    /// A StackLayout that shows one ItemTemplate view per item of ItemsSource, each with the item as
    /// its BindingContext, and follows the changes of an observable source.
    /// </summary>
    public class ItemsStack : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ItemsStack), null, propertyChanged: ItemsSourceChanged);

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ItemsStack), null, propertyChanged: (b, o, n) => ((ItemsStack)b).Populate());

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        private static void ItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var itemsStack = (ItemsStack)bindable;

            // Unsubscribing the old collection stops it from rebuilding this stack after it is
            // replaced, and its event no longer holds a reference to the stack.
            if (oldValue is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= itemsStack.OnCollectionChanged;
            }

            if (newValue is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += itemsStack.OnCollectionChanged;
            }

            itemsStack.Populate();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The rebuild edits Children, so it is queued on the main thread even when the
            // collection changes on another thread; it runs later, not inside the event.
            Device.BeginInvokeOnMainThread(Populate);
        }

        private void Populate()
        {
            // Clearing first means that a null source or template leaves the stack empty.
            Children.Clear();

            if (ItemsSource == null || ItemTemplate == null)
            {
                return;
            }

            foreach (var item in ItemsSource)
            {
                // A DataTemplateSelector picks a template per item, for example by item type; a
                // plain template is used for every item.
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;

                var content = template.CreateContent();
                // List-style templates yield a ViewCell, so its View is unwrapped; any other
                // content is cast to View, and the cast throws if it is not one.
                var view = content is ViewCell cell ? cell.View : (View)content;

                // Each child's BindingContext is its own item, so the template's bindings resolve
                // against that item.
                view.BindingContext = item;
                Children.Add(view);
            }
        }
    }
}
