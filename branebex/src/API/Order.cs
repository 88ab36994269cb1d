/*
 * Groups what a payment needs: the profile, the payer, the card, the amount and a free-text note.
 */
namespace branebex.API
{
	public class Order
	{
		public PaymentProfile Payment { get; set; }
		public Person Person { get; set; }
		public CreditCard CreditCard { get; set; }
		public decimal Amount { get; set; }
		public string Note { get; set; }
	}
}
