/*
 * Plain data holder for card details. FirstName, LastName and FullName are stored separately, and
 * nothing here derives one from another.
 */
namespace branebex.API
{
	public class CreditCard
	{
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string FullName { get; set; }
		public string Number { get; set; }
		public CardType CardType { get; set; }
		public int ExpirationMonth { get; set; }
		public int ExpirationYear { get; set; }
		public int CVV { get; set; }
	}
}
