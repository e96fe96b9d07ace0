using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using System;
using ZenneVio.Droid.Helpers;

namespace ZenneVio.Droid.Controls
{
    public class NotificationView : View
    {
        Paint _textPaint;
        Paint _backgroundPaint;
        RectF _boundsLeft;
        RectF _boundsCentre;
        RectF _boundsRight;
        string _count = string.Empty;
        int _internalPadding;
        int _width, _height,  _textSize = 16;
        Color _backgroundColor = Color.Purple;

        public string Count
        {
            get => _count;
            set
            {
                _count = value ?? string.Empty;
                RequestLayout();
                Invalidate();
            }
        }

        public int TextSize
        {
            get => _textSize;
            set
            {
                _textSize = value;
                _textPaint.TextSize = Dp.ToPixels(value);
                RequestLayout();
                Invalidate();
            }
        }

        public Color BackgroundColor
        {
            get => _backgroundColor;
            set
            {
                _backgroundColor = value;
                _backgroundPaint.Color = value;
                Invalidate();
            }
        }

        public NotificationView(Context context) : base(context)
        {
            Init();
        }

        public NotificationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        void Init()
        {
            _internalPadding = Dp.ToPixels(10);

            //setup our Text Painter
            _textPaint = new Paint(PaintFlags.AntiAlias)
            {
                Color = Color.White,
                TextSize = Dp.ToPixels(TextSize),
                TextAlign = Paint.Align.Center
            };

            //setup our background Painter
            _backgroundPaint = new Paint(PaintFlags.AntiAlias);
            _backgroundPaint.SetStyle(Paint.Style.Fill);
            _backgroundPaint.Color = BackgroundColor;
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            // Draw the left circle
            canvas.DrawOval(_boundsLeft, _backgroundPaint);

            // If we have more than 1 character in our text then draw the
            // centre rect and right circle
            if (_boundsRight != null)
            {
                canvas.DrawOval(_boundsRight, _backgroundPaint);
            }

            if (_boundsCentre != null)
            {
                canvas.DrawRect(_boundsCentre, _backgroundPaint);
            }

            //Get the center of our left or centre rect here for our text to be centered around.
            var xPos = _boundsCentre == null ? _boundsLeft.CenterX() : _boundsCentre.CenterX();

            //Draw text
            // http://stackoverflow.com/questions/11120392/android-center-text-on-canvas
            var yPos = canvas.Height / 2 - (_textPaint.Descent() + _textPaint.Ascent()) / 2;
            canvas.DrawText(Count, xPos, yPos, _textPaint);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            // Define our bounds
            if (_width > _height)
            {
                _boundsLeft = new RectF(0, 0, _height, _height);
                _boundsCentre = new RectF(_height / 2, 0, _width - _height / 2, _height);
                _boundsRight = new RectF(_width - _height, 0, _width, _height);

                // Apply padding only if it exists
                _boundsLeft.OffsetTo(PaddingLeft, PaddingTop);
                _boundsCentre.OffsetTo(PaddingLeft + _boundsCentre.Left, PaddingTop + _boundsCentre.Top);
                _boundsRight.OffsetTo(PaddingLeft + _boundsRight.Left, PaddingTop + _boundsRight.Top);
            }
            else
            {
                // Width was not greater than height, so a single circle is drawn;
                // for a circle Width = Height
                _boundsLeft = new RectF(0, 0, _height, _height);
                _boundsCentre = null;
                _boundsRight = null;
                _boundsLeft.OffsetTo(PaddingLeft, PaddingTop);
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var useableWidth = 0;
            var useableHeight = 0;

            // Used to measure the text height and width
            var textBounds = new Rect();
            _textPaint.GetTextBounds(Count, 0, Count.Length, textBounds);

            // This works out the size of our circles, based on the text width or height
            var textWidth = textBounds.Width() + _internalPadding + PaddingLeft + PaddingRight;
            var textHeight = textBounds.Height() + _internalPadding + PaddingTop + PaddingBottom;
            // If text width is bigger than the height, we'll use that,
            // as we want a _width+ than _height Rect to draw our text on.
            if (textWidth < textHeight) textWidth = textHeight;

            // Values are measured, using the certain MeasureSpecMode we'll see how high or wide we want
            // our <see cref="NotificationView"/> to be.
            var measureSpecWidthMode = MeasureSpec.GetMode(widthMeasureSpec);
            switch (measureSpecWidthMode)
            {
                // The parent has determined an exact size for the child. The child is going to be given those bounds regardless of how big it wants to be.
                case MeasureSpecMode.Exactly:
                    useableWidth = MeasureSpec.GetSize(widthMeasureSpec);
                    break;

                // The child can be as large as it wants up to the specified size.
                case MeasureSpecMode.AtMost:
                    useableWidth = Math.Min(MeasureSpec.GetSize(widthMeasureSpec), textWidth);
                    break;

                // The parent has not imposed any constraint on the child. It can be whatever size it wants.
                case MeasureSpecMode.Unspecified:
                    useableWidth = textWidth;
                    break;
            }

            // Values are measured, using the certain MeasureSpecMode we'll see how high or wide we want
            // our <see cref="NotificationView"/> to be.
            var measureSpecHeightMode = MeasureSpec.GetMode(heightMeasureSpec);
            switch (measureSpecHeightMode)
            {
                // The parent has determined an exact size for the child. The child is going to be given those bounds regardless of how big it wants to be.
                case MeasureSpecMode.Exactly:
                    useableHeight = MeasureSpec.GetSize(heightMeasureSpec);
                    break;

                // The child can be as large as it wants up to the specified size.
                case MeasureSpecMode.AtMost:
                    useableHeight = Math.Min(MeasureSpec.GetSize(heightMeasureSpec), textHeight);
                    break;

                // The parent has not imposed any constraint on the child. It can be whatever size it wants.
                case MeasureSpecMode.Unspecified:
                    useableHeight = textHeight;
                    break;
            }

            // This MUST be called, or else the system will throw an exception as this method wouldn't
            // have been overridden properly, and the system wouldn't know the size of the view.
            SetMeasuredDimension(useableWidth, useableHeight);

            // Setup our width and heights
            _width = useableWidth;
            _height = useableHeight;
        }
    }
}
