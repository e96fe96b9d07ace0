/*
 * Adds a tappable clear icon at the right end of a picker's text field and raises TextCleared when
 * the icon is tapped. The icon lives in the right compound-drawable slot. InitialiseIcon takes
 * whatever drawable is already there, or loads ic_close_small if the slot is empty.
 * SetClearIconVisible then puts the icon into that slot or takes it out. Visibility is checked
 * again at construction, after every text change and whenever ShowClear is set.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Support.V4.Content.Res;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Xamarin.Forms.Platform.Android;

namespace ZenneVio.Droid.Controls
{
    public class ClearableEditText : PickerEditText
    {
        /// <summary>
        /// Raised when a touch is released over the icon, after the text has been set to null.
        /// </summary>
        public event EventHandler TextCleared;
        private Drawable _icon;
        private bool? _showClear;

        public ClearableEditText(Context context) : base(context)
        {
            Setup();
        }

        public ClearableEditText(Context context, IPickerRenderer pickerRenderer) : base(context, pickerRenderer)
        {
            Setup();
        }

        /// <summary>
        /// True or false forces the icon on or off. Null lets the text decide, so the icon shows
        /// only while the text is non-empty.
        /// </summary>
        public bool? ShowClear
        {
            get => _showClear;
            set
            {
                _showClear = value;
                SetClearIconVisible();
            }
        }

        private void Setup()
        {
            InitialiseIcon();
            SetClearIconVisible();
        }

        private void InitialiseIcon()
        {
            _icon = GetDisplayedDrawable();
            if (_icon == null)
            {
                _icon = ResourcesCompat.GetDrawable(Context.Resources, Droid.Resource.Drawable.ic_close_small, null);
            }

            // SetCompoundDrawables draws a drawable at its existing bounds, so the bounds have to
            // be set here.
            _icon.SetBounds(0, 0, _icon.IntrinsicWidth, _icon.IntrinsicHeight);

            // if this EditText has its minimum height set below the height of the icon, set it to wrap the icon
            int minHeight = PaddingTop + _icon.IntrinsicHeight + PaddingBottom;
            if (SuggestedMinimumHeight < minHeight)
                SetMinimumHeight(minHeight);
        }

        /// <summary>
        /// Drawables set from outside are read again here, so a new right-hand drawable becomes the
        /// clear icon.
        /// </summary>
        public override void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            base.SetCompoundDrawables(left, top, right, bottom);
            InitialiseIcon();
        }

        private Drawable GetDisplayedDrawable()
        {
            var drawables = GetCompoundDrawables();
            return drawables[2];
        }

        /// <summary>
        /// sets or removes the clear icon
        /// </summary>
        private void SetClearIconVisible()
        {
            var visible = ShowClear ?? Text.Length > 0;

            var existingDrawables = GetCompoundDrawables();
            var clearIcon = GetDisplayedDrawable();
            var currentlyVisible = clearIcon != null;

            if (visible == currentlyVisible) return;

            var newIcon = visible ? _icon : null;
            // Calls the base method so the override does not run InitialiseIcon again. When
            // hiding, that would find an empty slot and replace _icon with the resource drawable.
            base.SetCompoundDrawables(existingDrawables[0], existingDrawables[1], newIcon, existingDrawables[3]);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (GetDisplayedDrawable() != null)
            {
                var x = e.GetX();
                var y = e.GetY();

                // The hit area runs from the icon's left edge to the view's right edge over the
                // full height. For example, Width 300, PaddingRight 16 and a 24px icon give x from
                // 260 to 300.
                var left = (Width - PaddingRight - _icon.IntrinsicWidth);
                var right = Width;

                var forwardDrawableClick = x >= left && x <= right && y >= 0 && y <= (Bottom - Top);
                if (forwardDrawableClick)
                {
                    if (e.Action == MotionEventActions.Up)
                    {
                        Text = null;
                        TextCleared?.Invoke(this, EventArgs.Empty);
                    }

                    // Every touch action inside the area is consumed, not just Up, so the
                    // EditText's own handling never sees it.
                    return true;
                }
            }

            return base.OnTouchEvent(e);
        }

        protected override void OnTextChanged(ICharSequence text, int start, int lengthBefore, int lengthAfter)
        {
            base.OnTextChanged(text, start, lengthBefore, lengthAfter);
            SetClearIconVisible();
        }
    }
}
