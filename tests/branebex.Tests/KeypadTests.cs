/*
 * Checks how keypad taps build the amount in cents, and the minimum and maximum that Charge
 * enforces for the picked profile. Each test works on a signed-in Phone.
 */
using Xunit;

/// <summary>The keypad's amount (BraneBexPage.TypeIn) and Charge's limits, through the device.</summary>
[Collection("Device")]
public class KeypadTests
{
	/// <summary>
	/// The keypad's delete key, found by its icon.
	/// </summary>
	const string Del = "tap icon_keyboard_delete.png";

	[Fact]
	public void Digits_shift_the_amount_in_cents_delete_drops_the_last_and_nine_characters_is_the_most()
	{
		using var phone = new Phone();
		// Delete on a zero amount leaves $0.00.
		Assert.Contains("label: $0.00", phone.Do(Del));
		Assert.Contains("label: $1.23", phone.Keys("123"));
		// Delete drops the last digit: 123 becomes 12, which is $0.12.
		Assert.Contains("label: $0.12", phone.Do(Del));
		Assert.Contains("label: $0.00", phone.Do(Del, Del));
		Assert.Contains("label: $0.07", phone.Keys("7"));

		// This clears the 7 so the long entry starts from zero.
		phone.Do(Del);
		Assert.Contains("label: $123,456.78", phone.Keys("12345678"));
		// Past this length, a further digit is ignored.
		Assert.Contains("label: $123,456.78", phone.Keys("9"));
		Assert.Contains("label: $12,345.67", phone.Do(Del));
	}

	[Fact]
	public void Charge_alerts_outside_the_picked_profiles_minimum_and_maximum_and_goes_on_at_the_limits()
	{
		using var phone = new Phone();
		phone.Do("pick Services");
		phone.Keys("999");
		// Services allows $10.00 to $2,000.00, so $9.99 is refused.
		Assert.Contains("dialog: Amount Not Allowed | For this payment type the amount must be between $10.00 and $2,000.00.", phone.Do("tap Charge"));

		phone.Do("answer OK", "pick Retail", Del, Del, Del);
		Assert.Contains("label: $0.99", phone.Keys("99"));
		Assert.Contains("between $1.00 and $500.00", phone.Do("tap Charge"));

		phone.Do("answer OK", Del, Del);
		phone.Keys("50001");
		// $500.01 is one cent over the Retail maximum.
		Assert.Contains("between $1.00 and $500.00", phone.Do("tap Charge"));

		phone.Do("answer OK", Del);
		// Dropping the 1 and adding a 0 gives exactly $500.00, and Charge accepts the limit
		// itself.
		Assert.Contains("label: $500.00", phone.Keys("0"));
		Assert.Contains("== Payment Details ==", phone.Do("tap Charge"));

		phone.Do("back", "answer Yes");
		// Five deletes clear the five digits of 50000.
		for (int i = 0; i < 5; i++)
			phone.Do(Del);
		Assert.Contains("label: $1.00", phone.Keys("100"));
		Assert.Contains("== Payment Details ==", phone.Do("tap Charge"));
	}
}
