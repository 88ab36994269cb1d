using System.Reflection;
using branebex;
using branebex.API;
using Xunit;

/// <summary>PaymentDetailsPage's rules: what is missing stops it, and the order it fills.</summary>
[Collection("Device")]
public class PaymentDetailsTests
{
	[Fact]
	public void Continue_without_a_name_or_a_valid_card_alerts_and_stays()
	{
		using var phone = new Phone();
		phone.Keys("250");
		phone.Do("tap Charge", "card " + Phone.Card + " 12 31 123");
		Assert.Contains("dialog: Name Required", phone.Do("tap Continue"));

		phone.Do("answer OK", "type Customer Name Jane", "type Customer Name");
		Assert.Contains("dialog: Name Required", phone.Do("tap Continue"));

		phone.Do("answer OK", "back", "answer Yes", "tap Charge", "type Customer Name Jane Doe");
		Assert.Contains("dialog: Card Required", phone.Do("tap Continue"));
		phone.Do("answer OK", "card 4111111111111112 12 31 123");
		Assert.Contains("dialog: Card Required", phone.Do("tap Continue"));
		Assert.Contains("== Payment Details ==", phone.Do("answer OK"));
	}

	[Fact]
	public void The_order_takes_the_profile_amount_split_name_and_the_card()
	{
		using var phone = new Phone();
		phone.Do("pick Services");
		phone.Keys("12345");
		phone.Do("tap Charge", "type Customer Name Mary Ann  Lee-Smith ", "card 378282246310005 07 32 1234", "tap Continue");

		var order = phone.Order();
		Assert.Equal(2, order.Payment.Id);
		Assert.Equal(123.45m, order.Amount);
		Assert.Equal(("Mary", "Ann  Lee-Smith", "Mary Ann  Lee-Smith"), (order.Person.FirstName, order.Person.LastName, order.Person.FullName));
		var card = order.CreditCard;
		Assert.Equal(("Mary", "Ann  Lee-Smith", "Mary Ann  Lee-Smith"), (card.FirstName, card.LastName, card.FullName));
		Assert.Equal(("378282246310005", CardType.AmericanExpress, 7, 32, 1234), (card.Number, card.CardType, card.ExpirationMonth, card.ExpirationYear, card.CVV));
	}

	[Fact]
	public void The_card_type_follows_the_numbers_prefix()
	{
		var cardTypeOf = typeof(PaymentDetailsPage).GetMethod("cardTypeOf", BindingFlags.NonPublic | BindingFlags.Static);
		var expected = new (string, CardType)[] {
			("4111", CardType.Visa), ("3400", CardType.AmericanExpress), ("3700", CardType.AmericanExpress),
			("6011", CardType.Discover), ("6500", CardType.Discover), ("6012", CardType.Unknown), ("3530", CardType.JCB),
			("3000", CardType.Diners), ("3600", CardType.Diners), ("3800", CardType.Diners), ("5100", CardType.MasterCard),
			("5500", CardType.MasterCard), ("5000", CardType.Unknown), ("5600", CardType.Unknown), ("9000", CardType.Unknown),
		};
		foreach (var (number, type) in expected)
			Assert.Equal((number, type), (number, (CardType)cardTypeOf.Invoke(null, new object[] { number })));
	}
}
