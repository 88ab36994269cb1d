/*
 * Three control subclasses that add no members: two derive from Label and one from Button, so they
 * differ only by type.
 */
using Xamarin.Forms;

namespace branebex
{
	public class LabelTextAlign : Label
	{
		public LabelTextAlign ()
		{
		}
	}

	public class LabelCustomFont : Label
	{
		public LabelCustomFont ()
		{
		}
	}


	public class ButtonCustomFont : Button
	{
		public ButtonCustomFont ()
		{
		}
	}
}
