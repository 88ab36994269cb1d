/*
 * Checks the voice capture page's validation methods directly, and then goes through the four
 * spoken steps, including each step's alerts and retries. OnVoiceCapture hands back a signed-in
 * Phone already on Voice Entry, which the caller disposes.
 */
using System.Linq;
using branebex;
using Xunit;

/// <summary>The voice capture's checks (VoiceCapturePage) and its steps' handling of what is heard (CaptureCCNumber).</summary>
[Collection("Device")]
public class VoiceCaptureTests
{
	const string Finish = "tap ButtonFinishRecording", Next = "tap ButtonRecordVoice", Retry = "tap Try Again";

	static Phone OnVoiceCapture()
	{
		var phone = new Phone();
		phone.Keys("500");
		Assert.Contains("== Voice Entry ==", phone.Do("tap Charge", "type Customer Name Jane Doe", "tap Speak Card"));
		return phone;
	}

	[Fact]
	public void The_checks_take_a_Luhn_number_of_up_to_16_digits_a_month_a_four_digit_year_and_a_3_or_4_character_code()
	{
		using var phone = OnVoiceCapture();
		var page = Assert.IsType<VoiceCapturePage>(phone.Device.Page);

		Assert.True(page.ValidateCCN(Phone.Card));
		// Spaces and dashes inside the number are allowed.
		Assert.True(page.ValidateCCN("4111 1111-1111 1111"));
		// An 11-digit number that passes the check digit is accepted.
		Assert.True(page.ValidateCCN("79927398713"));
		Assert.True(page.ValidateCCN("378282246310005"));
		Assert.False(page.ValidateCCN("4111111111111112"));
		Assert.False(page.ValidateCCN("79927398710"));
		// Seventeen zeros pass the check digit, so they are refused for being too long.
		Assert.False(page.ValidateCCN("00000000000000000"));
		Assert.False(page.ValidateCCN(""));

		// Months are accepted only from 1 to 12, and only as digits.
		Assert.Equal(new[] { false, true, true, false, false, false }, new[] { "0", "1", "12", "13", "", "May" }.Select(page.ValidateMonth));
		// Years are accepted from 2014 to 2099, only as four digits with nothing after them.
		Assert.Equal(new[] { false, true, true, false, false, false }, new[] { "2013", "2014", "2099", "2100", "31", "2000 abc" }.Select(page.ValidateYear));
		// The code must be 3 or 4 characters long, and null is refused.
		Assert.Equal(new[] { false, true, true, false, false }, new[] { "12", "123", "1234", "12345", null }.Select(page.ValidateCVV));
	}

	[Fact]
	public void Each_step_alerts_on_what_fails_its_check_and_stays_until_tried_again()
	{
		using var phone = OnVoiceCapture();
		Assert.Contains("dialog: Please Try Again | That is not a valid card number.", phone.Do("say 4111111111111112", Finish));
		// Going on after a failed check shows the alert again instead of moving to the next step.
		Assert.Contains("That is not a valid card number.", phone.Do("answer OK", Next));
		Assert.Contains("Say the card number", phone.Do("answer OK", Retry));
		// Two things said in a row are joined: 4111 and then the other twelve digits make the full
		// number.
		Assert.Contains("entry \"\": " + Phone.Card, phone.Do("say 4111", "say 111111111111", Finish));

		var screen = phone.Do(Next, "say 13", Finish);
		// The failed month stays in the entry while the alert is shown.
		Assert.Contains("entry \"\": 13\n", screen.Replace("\r", ""));
		Assert.Contains("The expiry month must be between 1 and 12.", screen);
		Assert.Contains("The expiry month must be between 1 and 12.", phone.Do("answer OK", Retry, "say May", Finish));
		// 010 is accepted as month 10.
		Assert.Contains("entry \"\": 010 - October", phone.Do("answer OK", Retry, "say 010", Finish));

		Assert.Contains("That expiry year is not valid.", phone.Do(Next, "say 31", Finish));
		// 2000 is refused because it is below 2014.
		Assert.Contains("That expiry year is not valid.", phone.Do("answer OK", Retry, "say 2000", Finish));
		Assert.Contains("entry \"\": 2031", phone.Do("answer OK", Retry, "say 2000 31", Finish));

		Assert.Contains("The security code must have 3 or 4 digits.", phone.Do(Next, "say 12", Finish));
		Assert.Contains("entry \"\": 1234", phone.Do("answer OK", Retry, "say 1234", Finish));

		// The last step fills the card field with the month as 10 and the year as its last two
		// digits.
		Assert.Contains("card field: " + Phone.Card + " 10/31 1234", phone.Do(Next));
	}
}
