/*
 * Two parameterless callbacks, one turning user interaction on and one turning it off.
 */
namespace branebex
{
	public interface ButtonInteractionControlledDatasource
	{
		void enableUserInteraction();
		void disableUserInteraction();
	}
}
