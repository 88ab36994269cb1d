/*
 * Button subclass adding no members, so it differs from Button only by type.
 */
using Xamarin.Forms;

namespace branebex
{
	public class ButtonDigits : Button
	{
		public ButtonDigits ()
		{
		}
	}
}
