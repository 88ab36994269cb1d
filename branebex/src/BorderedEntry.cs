/*
 * An Entry subclass whose resignResponder call is forwarded to an optional attached datasource.
 */
using Xamarin.Forms;

namespace branebex
{
	public class BorderedEntry : Entry 
	{
		public BorderedEntryDatasource Datasource;
		public bool AutoCapitalizeWords {
			get;
			set;
		}
		public void resignResponder ()
		{
			// Without a datasource attached, the call does nothing.
			if (Datasource != null) {
				Datasource.resignResponder ();
			}
		}
	}
}
