/*
 * Stands in for Android's views (Android.Views, Android.Widget, Android.Webkit, Android.Text,
 * Android.Views.InputMethods): a tree of plain view objects with ids, padding, measure, layout,
 * draw and touch as Android calls them; they draw nothing. A text view holds its text and its
 * four compound drawables, and tells OnTextChanged; a web view keeps the last URL it loaded and
 * reads that page (file:///android_asset/ is the Assets folder beside the app) for its title.
 * LayoutInflater builds a layout of Resources/layout beside the app.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Java.Lang;

namespace Android.Views
{
    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1 << 30,
        AtMost = 2 << 30
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1
    }

    public class MotionEvent : Java.Lang.Object
    {
        private readonly float _x, _y;

        private MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            _x = x;
            _y = y;
        }

        public MotionEventActions Action { get; }

        /// <summary>
        /// Drops downTime, eventTime and metaState, which Android's MotionEvent keeps.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
            => new MotionEvent(action, x, y);

        public float GetX() => _x;

        public float GetY() => _y;
    }

    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs)
            : this(context)
        {
        }

        public Context Context { get; }

        public int Id { get; set; }

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }

        public int Width => Right - Left;

        public int Height => Bottom - Top;

        public int MeasuredWidth { get; private set; }

        public int MeasuredHeight { get; private set; }

        public Drawable Background { get; set; }

        protected int SuggestedMinimumHeight { get; private set; }

        public void SetMinimumHeight(int minHeight) => SuggestedMinimumHeight = minHeight;

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public virtual View FindViewById(int id) => Id == id ? this : null;

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        /// <summary>
        /// Ignores the spec modes: the width is the spec's size, and the height is that size raised
        /// to the minimum height even under Exactly, while Android takes the spec's size under
        /// Exactly or AtMost and the minimum under Unspecified.
        /// </summary>
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
            => SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), Math.Max(SuggestedMinimumHeight, MeasureSpec.GetSize(heightMeasureSpec)));

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
        }

        public void Layout(int l, int t, int r, int b)
        {
            int oldWidth = Width, oldHeight = Height;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            if (oldWidth != Width || oldHeight != Height)
                OnSizeChanged(Width, Height, oldWidth, oldHeight);
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        /// <summary>
        /// Only OnDraw runs here, while Android's draw also paints the background and a ViewGroup's
        /// children.
        /// </summary>
        public void Draw(Canvas canvas) => OnDraw(canvas);

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        /// <summary>
        /// Empty here, unlike Android, which schedules a new measure and layout pass.
        /// </summary>
        public void RequestLayout()
        {
        }

        /// <summary>
        /// Empty here, unlike Android, which schedules a redraw.
        /// </summary>
        public void Invalidate()
        {
        }

        public static class MeasureSpec
        {
            private const int ModeMask = 3 << 30;

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);

            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context)
            : base(context)
        {
        }

        public int ChildCount => _children.Count;

        /// <summary>
        /// No parent is recorded, so a view can be added twice or to two groups, where Android
        /// throws.
        /// </summary>
        public void AddView(View child) => _children.Add(child);

        public View GetChildAt(int index) => _children[index];

        public override View FindViewById(int id)
        {
            if (Id == id)
                return this;
            foreach (var child in _children)
            {
                if (child.FindViewById(id) is View found)
                    return found;
            }
            return null;
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private readonly Context _context;

        private LayoutInflater(Context context)
        {
            _context = context;
        }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        /// <summary>Builds the layout's views: ImageView and TextView by their tags, any other tag a ViewGroup of its children; android:id gives the view its id.</summary>
        public View Inflate(int resource, ViewGroup root)
        {
            var name = _context.Resources.GetResourceEntryName(resource);
            var view = Create(XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".xml")).Root);
            root?.AddView(view);
            return root ?? view;
        }

        private View Create(XElement element)
        {
            View view;
            switch (element.Name.LocalName)
            {
                case "ImageView":
                    view = new Android.Widget.ImageView(_context);
                    break;
                case "TextView":
                    view = new Android.Widget.TextView(_context);
                    break;
                default:
                    var group = new ViewGroup(_context);
                    foreach (var child in element.Elements())
                        group.AddView(Create(child));
                    view = group;
                    break;
            }
            // Only android:id is read here, while Android also applies the layout's other
            // attributes.
            var id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
                view.Id = _context.Resources.GetIdentifier(id.Substring(id.IndexOf('/') + 1), "id", null);
            return view;
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class TextView : View
    {
        private readonly Drawable[] _compoundDrawables = new Drawable[4];
        private string _text = string.Empty;

        public TextView(Context context)
            : base(context)
        {
        }

        public string Text
        {
            get => _text;
            set
            {
                var before = _text.Length;
                _text = value ?? string.Empty;
                OnTextChanged(new Java.Lang.String(_text), 0, before, _text.Length);
            }
        }

        public Drawable[] GetCompoundDrawables() => (Drawable[])_compoundDrawables.Clone();

        public virtual void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            _compoundDrawables[0] = left;
            _compoundDrawables[1] = top;
            _compoundDrawables[2] = right;
            _compoundDrawables[3] = bottom;
        }

        protected virtual void OnTextChanged(ICharSequence text, int start, int lengthBefore, int lengthAfter)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context)
            : base(context)
        {
            Background = new Drawable(0);
        }

        public Android.Text.InputTypes InputType { get; set; } = Android.Text.InputTypes.ClassText;
    }

    public class ImageView : View
    {
        public ImageView(Context context)
            : base(context)
        {
        }

        /// <summary>What the view shows (the stand-in's own member): a drawable, a bitmap, or null.</summary>
        public object Image { get; private set; }

        public void SetImageResource(int resId) => Image = new Drawable(resId);

        public void SetImageDrawable(Drawable drawable) => Image = drawable;

        public void SetImageBitmap(Bitmap bitmap) => Image = bitmap;
    }

    public class Switch : View
    {
        public Switch(Context context)
            : base(context)
        {
        }

        public bool Checked { get; set; }

        public Drawable TrackDrawable { get; } = new Drawable(0);
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool AllowUniversalAccessFromFileURLs { get; set; }
    }

    public class WebView : Android.Views.View
    {
        public WebView(Context context)
            : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        /// <summary>The loaded page's title; Android's error page for a file that is not there.</summary>
        public string Title { get; private set; }

        /// <summary>
        /// The page is read at once, so Title is set when LoadUrl returns, while Android loads the
        /// page asynchronously.
        /// </summary>
        public void LoadUrl(string url)
        {
            Url = url;
            var uri = new Uri(url);
            // A URL that is not a file is not fetched, so its title is the URL itself, unlike
            // Android's WebView, which loads the page for its title.
            if (!uri.IsFile)
            {
                Title = url;
                return;
            }
            const string assets = "/android_asset/";
            var path = uri.AbsolutePath.StartsWith(assets) ? Path.Combine(AppContext.BaseDirectory, "Assets", Uri.UnescapeDataString(uri.AbsolutePath.Substring(assets.Length))) : uri.LocalPath;
            Title = File.Exists(path) ? Regex.Match(File.ReadAllText(path), "<title>(.*?)</title>").Groups[1].Value : "Webpage not available";
        }
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1
    }
}

namespace Android.Views.InputMethods
{
    // Nothing of it is called; ClearablePickerRenderer names the namespace.
    public enum ImeAction
    {
        Done = 6
    }
}
