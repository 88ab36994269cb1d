// Stand-in for Android.Graphics and Android.Graphics.Drawables: colours, paints, a Canvas that records what is drawn, drawables from the app's resources.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
	public struct Color
	{
		public Color (int r, int g, int b, int a = 255) { R = (byte) r; G = (byte) g; B = (byte) b; A = (byte) a; }

		public byte A { get; }
		public byte R { get; }
		public byte G { get; }
		public byte B { get; }

		public static Color Argb (int alpha, int red, int green, int blue) { return new Color (red, green, blue, alpha); }
		public static Color Rgb (int red, int green, int blue) { return new Color (red, green, blue); }

		public static Color Black => new Color (0, 0, 0);
		public static Color White => new Color (255, 255, 255);
		public static Color Green => new Color (0, 255, 0);

		public int ToArgb () { return (A << 24) | (R << 16) | (G << 8) | B; }
		public override string ToString () { return "#" + ((uint) ToArgb ()).ToString ("X8"); }
	}

	[Flags]
	public enum PaintFlags { AntiAlias = 1, UnderlineText = 8 }

	public class Typeface : Java.Lang.Object
	{
		Typeface () { }
		// As Android: a font that the app's assets do not hold cannot be made.
		public static Typeface CreateFromAsset (AssetManager mgr, string path)
		{
			try { mgr.Open (path).Dispose (); } catch (IOException) { throw new Exception ("Font asset not found " + path); }
			return new Typeface ();
		}
	}

	public class Paint : Java.Lang.Object
	{
		public sealed class Style : Java.Lang.Object
		{
			Style () { }
			public static Style Fill { get; } = new Style ();
		}

		public Paint () { }
		public Paint (PaintFlags flags) { }

		public Color Color { get; set; } = Color.Black;
		public float TextSize { get; set; } = 12;

		public void SetStyle (Style style) { }
		public Typeface SetTypeface (Typeface typeface) { return typeface; }

		// Text bounds from a plain metric: each character half the text size wide, the text size tall.
		public void GetTextBounds (string text, int start, int end, Rect bounds)
		{
			bounds.Set (0, -(int) TextSize, (int) Math.Round ((end - start) * TextSize / 2), 0);
		}
	}

	public class Rect : Java.Lang.Object
	{
		public Rect () { }
		public Rect (int left, int top, int right, int bottom) { Set (left, top, right, bottom); }
		public int Left, Top, Right, Bottom;
		public void Set (int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public int Width () { return Right - Left; }
		public int Height () { return Bottom - Top; }
	}

	public class RectF : Java.Lang.Object
	{
		public RectF (float left, float top, float right, float bottom) { }
	}

	public class Bitmap : Java.Lang.Object
	{
		internal Bitmap (string name, int width, int height) { Name = name; Width = width; Height = height; }
		public string Name { get; }
		public int Width { get; }
		public int Height { get; }
	}

	public static class BitmapFactory
	{
		// Decodes a drawable resource's size (PNG header); null when the file is no PNG, as Android answers.
		public static Bitmap DecodeResource (Resources res, int id)
		{
			var file = Resources.ResourceFile ("drawable", "Drawable", id);
			var b = File.ReadAllBytes (file);
			if (b.Length < 24 || b [1] != 'P' || b [2] != 'N' || b [3] != 'G')
				return null;
			int w = (b [16] << 24) | (b [17] << 16) | (b [18] << 8) | b [19];
			int h = (b [20] << 24) | (b [21] << 16) | (b [22] << 8) | b [23];
			return new Bitmap (Path.GetFileNameWithoutExtension (file), w, h);
		}
	}

	// One drawing call on a Canvas: its name and arguments (paint colour for arcs, the text for texts).
	public sealed class DrawOp
	{
		public string Name { get; internal set; }
		public object[] Args { get; internal set; }
		public Color Color { get; internal set; }
	}

	// A canvas that draws nothing but records each call, for the device to show.
	public class Canvas : Java.Lang.Object
	{
		public List<DrawOp> Ops { get; } = new List<DrawOp> ();

		void Record (string name, Paint paint, params object[] args)
		{
			Ops.Add (new DrawOp { Name = name, Args = args, Color = paint == null ? default (Color) : paint.Color });
		}

		public void DrawBitmap (Bitmap bitmap, Rect src, Rect dst, Paint paint) { Record ("DrawBitmap", paint, bitmap?.Name, src, dst); }
		public void DrawArc (RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint) { Record ("DrawArc", paint, oval, startAngle, sweepAngle, useCenter); }
		public void DrawText (string text, float x, float y, Paint paint) { Record ("DrawText", paint, text, x, y); }
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object { }

	public class AnimationDrawable : Drawable
	{
		internal AnimationDrawable () { }
		public void Start () { }
	}
}
