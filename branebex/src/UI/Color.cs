/*
 * Holds an RGB colour as three fractions between 0 and 1, built from a 0xRRGGBB integer and
 * convertible to a Xamarin.Forms colour. Integer literals convert implicitly through FromHex, and
 * that conversion is how the named palette below is initialised.
 */
using System;

namespace branebex.UI
{
	public struct Color
	{
		public static readonly Color Purple = 0xB455B6;
		public static readonly Color Blue = 0x3498DB;
		public static readonly Color DarkBlue = 0x2C3E50;
		public static readonly Color Green = 0x77D065;
		public static readonly Color Gray = 0x738182;
		public static readonly Color LightGray = 0xB4BCBC;
		public static readonly Color PKInputGray = 0xEAEAEA;

		public static readonly Color AppBlue = 0x0070D5;
		public static readonly Color AppLightBlue = 0x2BA9D1;
		public static readonly Color AppGrayBackground = 0xF9F9F9;
		public static readonly Color AppGray = 0x777676;
		public static readonly Color AppGrayBorder = 0xC7C7C7;
		public static readonly Color AppGrayBorderLight = 0xEEEEEE;
		public static readonly Color AppLightGray = 0xDDDDDD;
		public static readonly Color AppGreen = 0x32B553;
		public static readonly Color ApplightGreen = 0xF3FFF8;

		//Legend

		public static readonly Color AppLegendGreen = 0x20B55F;
		public static readonly Color AppLegendGreenLight = 0xD2F0DF;
		public static readonly Color AppLegendRed = 0xE80033;
		public static readonly Color AppLegendRedLight = 0xFACCD6;
		public static readonly Color AppLegendOrange = 0xFF7519;
		public static readonly Color AppLegendOrangeLight = 0xFFE3D1;
		public static readonly Color AppLegendText = 0x44494C;

		//Buttons
		public static readonly Color AppButtonEnabledGreen = 0x33B553;
		public static readonly Color AppButtonDisabledGreen = 0xB9E4C8;

		/// <summary>
		/// Each channel is a fraction of 255. FromHex keeps them between 0 and 1, but the fields
		/// can also be written directly.
		/// </summary>
		public double R, G, B;

		public static Color FromHex(int hex)
		{
			// Shifts the wanted byte to the bottom and masks it, which works because shift binds
			// tighter than &. Bits above the low 24 are ignored.
			Func<int, int> hexByte = o => (hex >> o & 0xFF);
			Color color = default(Color);
			// For Blue, 0x3498DB, shifting right by 16 and masking gives 0x34, which is 52, so R
			// becomes 52/255, about 0.204.
			color.R = hexByte(16) / 255d;
			color.G = hexByte(8) / 255d;
			color.B = hexByte(0) / 255d;
			return color;
		}

		public static implicit operator Color(int hex)
		{
			return (FromHex(hex));
		}

		public Xamarin.Forms.Color ToFormsColor()
		{
			// Scales each channel back to the 0 to 255 range, and the int cast truncates rather
			// than rounds.
			return Xamarin.Forms.Color.FromRgb((int)(255 * this.R), (int)(255 * this.G), (int)(255 * this.B));
		}
	}
}
