/*
 * Stands in for Android's views (Android.Views, Android.Widget, Android.Webkit, Android.Text,
 * Android.Views.InputMethods): a tree of plain view objects with ids, padding, measure, layout,
 * draw and touch as Android calls them; they draw nothing. A text view holds its text and its
 * four compound drawables, and tells OnTextChanged; a web view keeps the last URL it loaded.
 */
using System;
using System.Collections.Generic;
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

        public void Draw(Canvas canvas) => OnDraw(canvas);

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public void RequestLayout()
        {
        }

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

        public void AddView(View child) => _children.Add(child);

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

        public void LoadUrl(string url) => Url = url;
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
