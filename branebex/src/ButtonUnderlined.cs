/*
 * Xamarin.Forms Button subclass that adds no behaviour, with an empty constructor.
 */
using Xamarin.Forms;

namespace branebex
{
    public class ButtonUnderlined : Button
    {
		public ButtonUnderlined()
		{
		}
	}
}
