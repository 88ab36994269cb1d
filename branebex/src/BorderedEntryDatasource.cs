/*
 * Declares one callback, resignResponder, taking no arguments and returning nothing.
 */
namespace branebex
{
	public interface BorderedEntryDatasource {
		void resignResponder();
	}
}
