/*
 * Scroll view renderer that hides the scroll bars of its first native child. It subscribes to
 * PropertyChanged on each attached element and turns the bars off whenever any property changes.
 * It records every subscribed element so Dispose can unsubscribe them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Android.Runtime;
using Android.Content;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace EvlaNo.AppMobile.Droid.CustomRenderers
{
    public class CustomScrollViewWithoutScrollBarRenderer : ScrollViewRenderer
    {
        /// <summary>
        /// Elements currently subscribed to OnElementPropertyChanged, kept so the handlers can be
        /// removed on an element swap and on Dispose.
        /// </summary>
        private List<VisualElement> _elementsWithPropertyChangedEvent = new List<VisualElement>();

        public CustomScrollViewWithoutScrollBarRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(VisualElementChangedEventArgs e)
        {
            base.OnElementChanged(e);

            // A detach returns here; Dispose unsubscribes the elements still in the list.
            if (Element == null)
            {
                return;
            }

            if (e.OldElement != null)
            {
                e.OldElement.PropertyChanged -= OnElementPropertyChanged;

                if (_elementsWithPropertyChangedEvent.Contains(e.OldElement))
                {
                    _elementsWithPropertyChangedEvent.Remove(e.OldElement);
                }
            }

            e.NewElement.PropertyChanged += OnElementPropertyChanged;

            _elementsWithPropertyChangedEvent.Add(e.NewElement);
        }

        protected void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The bars are switched off again on every property change, which also covers a child
            // added after an earlier change; with no child yet, nothing happens.
            if (ChildCount > 0)
            {
                GetChildAt(0).HorizontalScrollBarEnabled = false;
                GetChildAt(0).VerticalScrollBarEnabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            foreach (var element in _elementsWithPropertyChangedEvent)
            {
                if (element != null)
                {
                    element.PropertyChanged -= OnElementPropertyChanged;
                }
            }

            base.Dispose(disposing);
        }
    }
}
