// Stand-in for Mono.Android's Android.Graphics: a canvas that keeps what the last frame drew, in
// words, instead of pixels.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content.Res;
using Android.Graphics.Drawables.Shapes;

namespace Android.Graphics
{
    public class Canvas
    {
        readonly List<string> bitmaps = new List<string>();
        readonly List<string> ovals = new List<string>();
        readonly List<string> texts = new List<string>();
        int rects;

        internal Canvas(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }

        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint)
        {
            bitmaps.Add(bitmap.Name);
        }

        public void DrawText(string text, float x, float y, Paint paint)
        {
            texts.Add(text);
        }

        internal void DrawShape(Shape shape, Paint paint)
        {
            if (shape is OvalShape)
                ovals.Add(paint.Hex);
            else
                rects++;
        }

        internal void Clear()
        {
            bitmaps.Clear();
            ovals.Clear();
            texts.Clear();
            rects = 0;
        }

        /// <summary>One line: bitmaps by drawable name, ovals by colour, the rectangles' count, texts.</summary>
        public override string ToString()
        {
            var parts = new List<string>();
            if (bitmaps.Any())
                parts.Add("bitmaps " + string.Join(" ", bitmaps));
            if (ovals.Any())
                parts.Add("ovals " + string.Join(" ", ovals));
            if (rects > 0)
                parts.Add("rects " + rects);
            if (texts.Any())
                parts.Add("texts " + string.Join(" ", texts));
            return string.Join("; ", parts);
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal string Name;
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Resources res, int id)
        {
            return new Bitmap { Name = Path.GetFileNameWithoutExtension(Resources.File("drawable", "Drawable", id)) };
        }
    }

    public class Paint
    {
        int r, g, b;
        Style style = Style.Fill;

        public float StrokeWidth { get; set; }
        public float TextSize { get; set; } = 12;

        internal string Hex => $"#{r:X2}{g:X2}{b:X2}";

        public void SetARGB(int a, int r, int g, int b)
        {
            // Alpha is dropped here, where Android keeps it as part of the colour.
            this.r = r;
            this.g = g;
            this.b = b;
        }

        public void SetStyle(Style style)
        {
            // The style is kept and copied but never changes what is drawn, unlike on Android.
            this.style = style;
        }

        /// <summary>Half the text size a character, as a plain stand-in for font metrics.</summary>
        public float MeasureText(string text)
        {
            return text.Length * TextSize / 2;
        }

        public void Set(Paint src)
        {
            r = src.r;
            g = src.g;
            b = src.b;
            style = src.style;
            StrokeWidth = src.StrokeWidth;
            TextSize = src.TextSize;
        }

        public sealed class Style
        {
            public static readonly Style Fill = new Style();
        }
    }

    public class Rect
    {
        public Rect(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        /// <summary>Left and top are inside, right and bottom outside.</summary>
        public bool Contains(int x, int y)
        {
            return Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom;
        }
    }
}

namespace Android.Graphics.Drawables
{
    using Android.Graphics.Drawables.Shapes;

    public class ShapeDrawable
    {
        readonly Shape shape;

        public ShapeDrawable(Shape s)
        {
            shape = s;
        }

        public Paint Paint { get; } = new Paint();
        public Rect Bounds { get; private set; } = new Rect(0, 0, 0, 0);

        public void SetBounds(int left, int top, int right, int bottom)
        {
            // Replaces the Rect object, so a Rect read from Bounds earlier keeps the old edges,
            // where Android updates its bounds Rect in place.
            Bounds = new Rect(left, top, right, bottom);
        }

        public void Draw(Canvas canvas)
        {
            // Bounds are ignored here, where Android draws the shape inside them.
            canvas.DrawShape(shape, Paint);
        }
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public abstract class Shape
    {
    }

    public class OvalShape : Shape
    {
    }

    public class RectShape : Shape
    {
    }
}
