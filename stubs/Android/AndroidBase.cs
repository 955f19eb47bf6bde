// Stand-in for Mono.Android (Android.OS, Runtime, Net, Graphics, Text, Views, Widget): only the members EvlaNo calls.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        O = 26,
        Q = 29
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Returns the level set on AndroidDevice, while Android reports the running device's
            /// own API level.
            /// </summary>
            public static BuildVersionCodes SdkInt => AndroidStandIn.AndroidDevice.SdkInt;
        }
    }

    public interface IBinder
    {
    }

    public interface IParcelable
    {
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        // Resource ids are the constants of the Resource classes; nothing to update without aapt.
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        private readonly string _value;

        private Uri(string value)
        {
            _value = value;
        }

        /// <summary>
        /// A null string is accepted here and fails only when Scheme is read, unlike Android, where
        /// Uri.parse(null) throws at once.
        /// </summary>
        public static Uri Parse(string uriString) => new Uri(uriString);

        public string Scheme
        {
            get
            {
                var colon = _value.IndexOf(':');
                return colon > 0 ? _value.Substring(0, colon) : null;
            }
        }

        public override string ToString() => _value;
    }
}

namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
    }

    public struct Color
    {
        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassText = 0x1,
        TextFlagNoSuggestions = 0x80000
    }
}

namespace Android.Views
{
    using Android.Content;
    using Android.Graphics.Drawables;

    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public Drawable Background { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public ViewGroup Parent { get; internal set; }
        public bool HorizontalScrollBarEnabled { get; set; } = true;
        public bool VerticalScrollBarEnabled { get; set; } = true;
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        // As on Android, a child without layout params gets the group's defaults.
        public void AddView(View child)
        {
            if (child.Parent != null)
            {
                // Android throws Java.Lang.IllegalStateException here, so a catch written for that
                // Java type would not see this InvalidOperationException.
                throw new InvalidOperationException("The specified child already has a parent.");
            }
            // A plain Android ViewGroup gives wrap_content for both sides; this stub always gives
            // match_parent width whatever the group.
            child.LayoutParameters ??= new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
            child.Parent = this;
            _children.Add(child);
        }

        public void RemoveView(View child)
        {
            if (_children.Remove(child))
            {
                child.Parent = null;
            }
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source) : this(source.Width, source.Height)
            {
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(LayoutParams source) : base(source)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }
}

namespace Android.Widget
{
    using Android.Content;
    using Android.Text;

    public class EditText : Android.Views.View
    {
        public EditText(Context context) : base(context)
        {
        }

        public string Text { get; set; }
        public string Hint { get; set; }
        public InputTypes InputType { get; set; } = InputTypes.ClassText;
        public Android.Graphics.Color HintTextColor { get; private set; }

        public void SetHintTextColor(Android.Graphics.Color color)
        {
            HintTextColor = color;
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    // A toast is printed on standard output and kept in AndroidDevice.Toasts.
    public sealed class Toast : Java.Lang.Object
    {
        private readonly string _text;

        private Toast(string text)
        {
            _text = text;
        }

        public ToastLength Duration { get; set; }

        /// <summary>
        /// The context is ignored here, while Android needs it to build the toast.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text) { Duration = duration };
        }

        public void Show()
        {
            AndroidStandIn.AndroidDevice.ShowToast(_text);
        }
    }
}
