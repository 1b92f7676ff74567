// Stand-in for Android.Graphics (Color, Typeface) and Android.Graphics.Drawables.
using System;
using Android.Content.Res;

namespace Android.Graphics
{
	public partial struct Color
	{
		public Color (int argb) { A = (byte) (argb >> 24); R = (byte) (argb >> 16); G = (byte) (argb >> 8); B = (byte) argb; }
		public Color (int r, int g, int b, int a = 255) { A = (byte) a; R = (byte) r; G = (byte) g; B = (byte) b; }

		public byte A { get; set; }
		public byte R { get; set; }
		public byte G { get; set; }
		public byte B { get; set; }

		public int ToArgb () => A << 24 | R << 16 | G << 8 | B;
		public static Color FromArgb (int argb) => new Color (argb);
		public static Color Argb (int a, int r, int g, int b) => new Color (r, g, b, a);
		public static implicit operator int (Color c) => c.ToArgb ();
		public static Color Transparent => new Color (0);
		public static Color Black => new Color (0, 0, 0);
		public static Color White => new Color (-1);
		public override string ToString () => "#" + ToArgb ().ToString ("X8");
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

	public partial class Typeface : Java.Lang.Object
	{
		// The font must exist in the app's Assets/ folder.
		public static Typeface CreateFromAsset (AssetManager mgr, string path)
		{
			// This only checks that the asset opens, and the returned Typeface holds no font data,
			// while Android loads the font.
			using (mgr.Open (path)) { }
			return new Typeface ();
		}
	}
}

namespace Android.Graphics.Drawables
{
	public partial class Drawable : Java.Lang.Object
	{
		internal string Name { get; set; }
	}
}
