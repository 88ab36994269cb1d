/*
 * Declares four Xamarin.Forms view subclasses that add nothing beyond calling the base
 * constructor, giving distinct types over Label and BoxView.
 */
using branebex.UI;
using Xamarin.Forms;

namespace branebex
{
	public class LabelUnderlined : Label
	{
		public LabelUnderlined () : base ()
		{
		}
	}

	public class WaveformAnimated : BoxView
	{
		public WaveformAnimated () : base ()
		{
		}
	}

	public class RoundedBoxView : BoxView
	{
		public RoundedBoxView () : base ()
		{
		}
	}

	public class BorderedLabel : Label
	{
		public BorderedLabel () : base ()
		{
		}
	}
}
