/*
 * A BoxView that forwards card entry, validation and sync calls to its attached CCDataSource; each
 * call does nothing while datasource is null.
 */
using Xamarin.Forms;

namespace branebex
{
	public class PKInputView : BoxView
	{
		public CCDataSource datasource;

		public void setCC(string cardNumber, uint expiryMonth, uint expiryYear, string cvv)
		{
			if (datasource != null) {
				datasource.setCard (cardNumber, expiryMonth, expiryYear, cvv);
			}
		}

		public void CardIsValid()
		{
			if (datasource != null) {
					datasource.CardIsValid ();
			}
		}

		public void SyncCardData()
		{
			if (datasource != null) {
				datasource.SyncCardData ();
			}
		}
	}
}
