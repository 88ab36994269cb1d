/*
 * Card callbacks; expiry month and year are unsigned, while number and CVV are strings.
 */
namespace branebex
{
	public interface CCDataSource
	{
		void setCard(string cardNumber, uint expiryMonth, uint expiryYear, string cvv);
		void CardIsValid();
		void SyncCardData();
	}

}
