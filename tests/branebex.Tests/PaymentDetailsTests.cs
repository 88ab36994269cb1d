/*
 * Checks that Payment Details stops without a customer name or a valid card, and what the order
 * built on Continue holds. Phone.Order reads the order from the signature page that comes next.
 */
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
		// A name that was typed and then emptied counts as missing.
		Assert.Contains("dialog: Name Required", phone.Do("tap Continue"));

		// Cancelling and charging again gives a page with no card entered.
		phone.Do("answer OK", "back", "answer Yes", "tap Charge", "type Customer Name Jane Doe");
		Assert.Contains("dialog: Card Required", phone.Do("tap Continue"));
		// Replacing a valid number with one that fails the check digit leaves no usable card.
		phone.Do("answer OK", "card " + Phone.Card + " 12 31 123", "card 4111111111111112 12 31 123");
		Assert.Contains("dialog: Card Required", phone.Do("tap Continue"));
		// After the alert, the page stays on Payment Details.
		Assert.Contains("== Payment Details ==", phone.Do("answer OK"));
		phone.Do("card 5555555555554444 12 31 123");
		Assert.Contains("card ending in 4444", phone.Do("tap Continue"));
	}

	[Fact]
	public void The_order_takes_the_profile_amount_split_name_and_the_card()
	{
		using var phone = new Phone();
		phone.Do("pick Services");
		phone.Keys("12345");
		// The name has an inner double space and a trailing space, and the card number has 15
		// digits.
		phone.Do("tap Charge", "type Customer Name Mary Ann  Lee-Smith ", "card 378282246310005 07 32 1234", "tap Continue");

		var order = phone.Order();
		// Services is the profile with Id 2.
		Assert.Equal(2, order.Payment.Id);
		Assert.Equal(123.45m, order.Amount);
		// The first word becomes the first name and the rest becomes the last name; the inner
		// double space is kept and the trailing space is dropped.
		Assert.Equal(("Mary", "Ann  Lee-Smith", "Mary Ann  Lee-Smith"), (order.Person.FirstName, order.Person.LastName, order.Person.FullName));
		var card = order.CreditCard;
		Assert.Equal(("Mary", "Ann  Lee-Smith", "Mary Ann  Lee-Smith"), (card.FirstName, card.LastName, card.FullName));
		// A 15-digit number of this form is typed as AmericanExpress; month 07 becomes 7, and the
		// code keeps all four digits.
		Assert.Equal(("378282246310005", CardType.AmericanExpress, 7, 32, 1234), (card.Number, card.CardType, card.ExpirationMonth, card.ExpirationYear, card.CVV));
	}
}
