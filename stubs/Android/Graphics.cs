/*
 * Stands in for Android.Graphics and Android.Graphics.Drawables: colours, paints, rectangles,
 * bitmaps and a canvas. Nothing is rasterised: a bitmap keeps its size and the texts drawn on
 * it (so a screen without pixels can still tell what it shows), text is measured at 0.6 of the
 * text size per character, and a resource drawable or bitmap knows its resource id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content.Res;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb)
        {
            ToArgb = argb;
        }

        public int ToArgb { get; }

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public static Color Purple => new Color(unchecked((int)0xFF800080));
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1
    }

    public class Paint : Java.Lang.Object
    {
        public Paint(PaintFlags flags = 0)
        {
        }

        public enum Align
        {
            Left,
            Center,
            Right
        }

        public enum Style
        {
            Fill,
            Stroke
        }

        public Color Color { get; set; }

        public float TextSize { get; set; } = 12;

        public Align TextAlign { get; set; }

        public void SetStyle(Style style)
        {
        }

        public float Ascent() => -0.8f * TextSize;

        public float Descent() => 0.2f * TextSize;

        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            bounds.Left = 0;
            bounds.Top = (int)Ascent();
            bounds.Right = (int)(0.6f * TextSize * (end - start));
            bounds.Bottom = 0;
        }
    }

    public class Rect : Java.Lang.Object
    {
        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }

        public int Width() => Right - Left;

        public int Height() => Bottom - Top;
    }

    public class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Left { get; private set; }

        public float Top { get; private set; }

        public float Right { get; private set; }

        public float Bottom { get; private set; }

        public float CenterX() => (Left + Right) / 2;

        public void OffsetTo(float newLeft, float newTop)
        {
            Right += newLeft - Left;
            Bottom += newTop - Top;
            Left = newLeft;
            Top = newTop;
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        private Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public enum Config
        {
            Argb8888
        }

        public int Width { get; }

        public int Height { get; }

        /// <summary>The resource the bitmap was decoded from, 0 if none (the stand-in's own member).</summary>
        public int ResourceId { get; private set; }

        /// <summary>The texts drawn on the bitmap, in order (the stand-in's own member).</summary>
        public List<string> Texts { get; } = new List<string>();

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);

        internal static Bitmap FromResource(int resourceId) => new Bitmap(48, 48) { ResourceId = resourceId };
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Resources res, int id) => Bitmap.FromResource(id);

        /// <summary>Reads a PNG's size from its header; data that is no PNG gives null, as Android does for undecodable data.</summary>
        public static Task<Bitmap> DecodeByteArrayAsync(byte[] data, int offset, int length)
        {
            var isPng = length >= 24 && data[offset + 1] == 'P' && data[offset + 2] == 'N' && data[offset + 3] == 'G';
            int Int(int at) => (data[offset + at] << 24) | (data[offset + at + 1] << 16) | (data[offset + at + 2] << 8) | data[offset + at + 3];
            return Task.FromResult(isPng ? Bitmap.CreateBitmap(Int(16), Int(20), Bitmap.Config.Argb8888) : null);
        }
    }

    public class Canvas : Java.Lang.Object
    {
        private readonly Bitmap _bitmap;

        public Canvas(Bitmap bitmap)
        {
            _bitmap = bitmap;
        }

        public int Height => _bitmap.Height;

        public void DrawOval(RectF oval, Paint paint)
        {
        }

        public void DrawRect(RectF rect, Paint paint)
        {
        }

        public void DrawText(string text, float x, float y, Paint paint) => _bitmap.Texts.Add(text);

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) => _bitmap.Texts.AddRange(bitmap.Texts);
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal Drawable(int resourceId)
        {
            ResourceId = resourceId;
        }

        /// <summary>The resource the drawable was loaded from (the stand-in's own member).</summary>
        public int ResourceId { get; }

        public int IntrinsicWidth => 48;

        public int IntrinsicHeight => 48;

        public void SetBounds(int left, int top, int right, int bottom)
        {
        }
    }
}
