/*
 * Tests that FromHex reads red, green and blue from the low 24 bits, ignoring the top byte, and
 * converts exactly to Forms colours.
 */
using Xunit;
using FormsColor = Xamarin.Forms.Color;

/// <summary>The palette's colours (UI.Color.FromHex and ToFormsColor).</summary>
public class ColorTests
{
	[Fact]
	public void FromHex_takes_the_low_three_bytes_as_red_green_blue_and_converts_back_exactly()
	{
		var blue = branebex.UI.Color.FromHex(0x0070D5);
		Assert.Equal((0d, 112 / 255d, 213 / 255d), (blue.R, blue.G, blue.B));
		Assert.Equal(blue, branebex.UI.Color.FromHex(0x7F0070D5));

		for (int v = 0; v < 256; v++)
			Assert.Equal(FormsColor.FromRgb(v, 255 - v, v / 2), branebex.UI.Color.FromHex(v << 16 | (255 - v) << 8 | v / 2).ToFormsColor());
	}
}
