/*
 * Xamarin.Forms Entry subclass that adds no behaviour, with an empty constructor.
 */
using Xamarin.Forms;

namespace branebex
{
	public class VoiceCapturedEntry : Entry
	{
		public VoiceCapturedEntry()
		{
		}
	}
}
