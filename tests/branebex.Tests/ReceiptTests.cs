/*
 * Checks when the receipt page offers Send Receipt: it needs a name and a valid e-mail. The name
 * comes filled in from the payment's customer.
 */
using Xunit;

/// <summary>The receipt page's name and e-mail rules, on the receipt of a placed payment.</summary>
[Collection("Device")]
public class ReceiptTests
{
	[Fact]
	public void Send_is_enabled_only_with_a_name_and_a_valid_email_and_an_emptied_email_disables_it()
	{
		using var phone = new Phone();
		phone.Keys("250");
		var screen = phone.Do("tap Charge", "type Customer Name Jane Doe", "card " + Phone.Card + " 12 31 123", "tap Continue", "sign", "tap Submit");
		Assert.Contains("entry \"Name\": Jane Doe", screen);
		Assert.Contains("button [Send Receipt] (disabled)", screen);

		// An address with no dot in its domain stays disabled.
		Assert.Contains("button [Send Receipt] (disabled)", phone.Do("type E-mail Address jane@example"));
		// An address with two dots in a row also stays disabled.
		Assert.Contains("button [Send Receipt] (disabled)", phone.Do("type E-mail Address jane..doe@example.com"));
		// Mixed case is accepted, and the button loses its disabled mark.
		Assert.Contains("button [Send Receipt]\n", phone.Do("type E-mail Address Jane.Doe@Example.COM").Replace("\r", ""));
		Assert.Contains("button [Send Receipt] (disabled)", phone.Do("type Name"));
		// A name of a single letter is enough.
		Assert.Contains("button [Send Receipt]\n", phone.Do("type Name J").Replace("\r", ""));
		Assert.Contains("button [Send Receipt] (disabled)", phone.Do("type E-mail Address"));

		phone.Do("type E-mail Address Jane.Doe@Example.COM", "tap Send Receipt");
		// The address is sent just as it was typed, with its case kept.
		Assert.Contains("sent to Jane.Doe@Example.COM\n", phone.Printed.ToString().Replace("\r", ""));
	}
}
