/*
 * Drives whole jobs of the app through Phone. Each test sends device commands and checks the
 * screen text that comes back, while the payments server and the static Controller.Session stand
 * for the back end. The Device collection runs these tests one at a time, because they all share
 * the main thread, the session and the API root. Unanswered points the app at a port that never
 * replies, which lets a test reach the no-response alerts.
 */
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using branebex;
using branebex.API;
using branebex.Android;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

/// <summary>One test a job of the app, each from the launcher activity through the device and the payments stand-in.</summary>
[Collection("Device")]
public class JobTests
{
	[Fact]
	public void Start_and_sign_in_open_the_keypad_with_the_merchants_profiles()
	{
		using var phone = new Phone(signedIn: false);
		Assert.Contains("button [Sign In]", phone.Do("show"));
		// After start-up, the custom renderers are registered for the forgot-password button and
		// for every Button.
		Assert.Equal(typeof(ButtonForgotPasswordRenderer), Registrar.Registered.GetHandlerType(typeof(ButtonForgotPassword)));
		Assert.Equal(typeof(ButtonFontRenderer), Registrar.Registered.GetHandlerType(typeof(Button)));

		Assert.Contains("web page: https://example.com/contoso-pay/privacy", phone.Do("tap Sign In", "tap Privacy Policy"));
		Assert.Contains("web page: https://example.com/contoso-pay/terms", phone.Do("back", "tap Terms of Use"));
		// Back from each web page returns to the sign-in page.
		Assert.Contains("== Sign In ==", phone.Do("back"));

		var screen = phone.Do("type E-mail merchant@example.com", "type Password password123", "tap Log In");

		// The asterisk marks the selected tab and picker item: Payment opens first, and the
		// merchant's first profile is picked.
		Assert.Contains("tabs: *[Payment] [Reports]", screen);
		Assert.Contains("picker \"Retail\": *Retail | Services", screen);
		Assert.Equal("merchant@example.com", Controller.Session.Email);
	}

	[Fact]
	public void Sign_in_alerts_on_an_empty_email_a_short_password_wrong_credentials_and_a_silent_server()
	{
		using var phone = new Phone(signedIn: false);
		// With no e-mail typed, Log In alerts before anything else is checked.
		phone.Do("tap Sign In", "type Password password123");
		Assert.Contains("dialog: E-mail Required", phone.Do("tap Log In"));

		// A seven-character password is refused as too short before any request is made.
		phone.Do("answer OK", "type E-mail merchant@example.com", "type Password pass123");
		Assert.Contains("dialog: Password Required", phone.Do("tap Log In"));

		phone.Do("answer OK", "type Password password124");
		Assert.Contains("dialog: Sign In Failed", phone.Do("tap Log In"));
		// Wrong credentials leave no session behind.
		Assert.Null(Controller.Session);

		phone.Do("answer OK", "type Password password123");
		// The short timeout set by Unanswered turns the silent server into the No Response alert.
		Assert.Contains("dialog: No Response", phone.Unanswered("tap Log In"));
		Assert.Contains("== Sign In ==", phone.Do("answer OK"));
	}

	[Fact]
	public void A_payment_by_typed_card_is_signed_placed_and_receipted_and_the_keypad_is_reset()
	{
		using var phone = new Phone();
		// Keys taps digits, so 250 is read as cents and gives $2.50.
		phone.Keys("250");
		phone.Do("tap Charge", "type Customer Name Jane Doe", "card " + Phone.Card + " 12 31 123");

		var screen = phone.Do("tap Continue");
		Assert.Contains("label: $2.50", screen);
		Assert.Contains("Jane Doe agrees to pay the total above with the card ending in 1111.", screen);
		// Submit stays disabled until the customer signs.
		Assert.Contains("button [Submit] (disabled)", screen);

		Assert.Contains("== Receipt ==", phone.Do("sign", "tap Submit"));
		// Back on the receipt page does not leave it.
		Assert.Contains("== Receipt ==", phone.Do("back"));
		Assert.Contains("dialog: Receipt Sent", phone.Do("type E-mail Address jane+pay@example.com", "tap Send Receipt"));
		// Printed gathers what the payments server writes, so this shows that the receipt went to
		// the typed address.
		Assert.Contains("sent to jane+pay@example.com", phone.Printed.ToString());

		screen = phone.Do("answer OK");
		Assert.Contains("== New Payment ==", screen);
		Assert.Contains("label: $0.00", screen);
		// After the reset, the next digit starts a new amount instead of extending 250.
		Assert.Contains("label: $0.05", phone.Do("tap 5"));
	}

	[Fact]
	public void A_payment_by_scanned_card_reaches_the_receipt_and_finishes_without_one()
	{
		using var phone = new Phone();
		phone.Keys("1999");
		phone.Do("tap Charge", "type Customer Name Ann Lee", "tap Scan Card");

		// The scanned expiry, month 3 of 2031, is shown as 03/31, and the order stores the
		// two-digit year 31.
		Assert.Contains("card field: 5555555555554444 03/31 321", phone.Do("scan 5555555555554444 3 2031 321"));
		Assert.Contains("card ending in 4444", phone.Do("tap Continue"));
		var order = phone.Order();
		Assert.Equal(("5555555555554444", 3, 31, 321), (order.CreditCard.Number, order.CreditCard.ExpirationMonth, order.CreditCard.ExpirationYear, order.CreditCard.CVV));

		Assert.Contains("dialog: Thank You", phone.Do("sign", "tap Submit", "tap No Receipt"));
		// Back closes the alert as its button does.
		var screen = phone.Do("back");
		Assert.Contains("label: $0.00", screen);
		Assert.Contains("tabs: *[Payment] [Reports]", screen);
		// No Receipt finishes without the server printing any receipt.
		Assert.DoesNotContain("Receipt for order", phone.Printed.ToString());
	}

	[Fact]
	public void A_payment_by_spoken_card_takes_number_month_year_and_code_in_four_steps()
	{
		using var phone = new Phone();
		phone.Keys("500");
		phone.Do("tap Charge", "type Customer Name Jane Doe");

		Assert.Contains("Say the card number", phone.Do("tap Speak Card"));
		Assert.Contains("entry \"\": " + Phone.Card, phone.Do("say " + Phone.Card, "tap ButtonFinishRecording"));
		Assert.Contains("Say the expiry month", phone.Do("tap ButtonRecordVoice"));
		// The spoken month is shown with its name added.
		Assert.Contains("entry \"\": 3 - March", phone.Do("say 3", "tap ButtonFinishRecording"));
		Assert.Contains("Say the expiry year", phone.Do("tap ButtonRecordVoice"));
		// The year is spoken as two parts, 2000 and 31, that add up to 2031.
		Assert.Contains("entry \"\": 2031", phone.Do("say 2000 31", "tap ButtonFinishRecording"));
		Assert.Contains("Say the security code", phone.Do("tap ButtonRecordVoice"));
		Assert.Contains("entry \"\": 123", phone.Do("say 123", "tap ButtonFinishRecording"));

		// Going on after the fourth step returns to Payment Details with the card field filled in.
		var screen = phone.Do("tap ButtonRecordVoice");
		Assert.Contains("== Payment Details ==", screen);
		Assert.Contains("card field: " + Phone.Card + " 03/31 123", screen);
		Assert.Contains("card ending in 1111", phone.Do("tap Continue"));
		var order = phone.Order();
		Assert.Equal((Phone.Card, 3, 31, 123), (order.CreditCard.Number, order.CreditCard.ExpirationMonth, order.CreditCard.ExpirationYear, order.CreditCard.CVV));
		Assert.Contains("== Receipt ==", phone.Do("sign", "tap Submit"));
	}

	[Fact]
	public void A_declined_or_unanswered_payment_alerts_and_stays_on_the_signature()
	{
		using var phone = new Phone();
		phone.Keys("250");
		// An expiry of 01/20 is past, so the server declines the payment.
		phone.Do("tap Charge", "type Customer Name Jane Doe", "card " + Phone.Card + " 01 20 123", "tap Continue", "sign");

		Assert.Contains("dialog: Payment Declined", phone.Do("tap Submit"));
		var screen = phone.Do("answer OK");
		Assert.Contains("== Signature ==", screen);
		// After the decline, the page stays on the signature with Submit still offered, so the
		// payment can be sent again.
		Assert.Contains("button [Submit]", screen);

		Assert.Contains("dialog: No Response", phone.Unanswered("tap Submit"));
		Assert.Contains("button [Submit]", phone.Do("answer OK"));
	}

	[Fact]
	public async Task Reports_show_the_figures_and_pie_slices_of_a_date_range()
	{
		using var phone = new Phone();
		// A payment declined today (its card expired) joins the seeded orders.
		var card = new CreditCard { Number = Phone.Card, ExpirationMonth = 1, ExpirationYear = 20, CVV = 123 };
		// PlaceOrder is called directly, and it fails because the card has expired, but the server
		// still records the payment as declined.
		Assert.False((await Controller.PlaceOrder(new Order { Payment = new PaymentProfile { Id = 1 }, CreditCard = card, Amount = 5 })).Success);
		phone.Do("tap Reports");

		var screen = phone.Do("pick All Time");

		Assert.Contains("label: $462.50", screen);
		Assert.Contains("label: Paid\n  label: 3\n  label: Declined\n  label: 2\n  label: Refunded\n  label: 1", screen.Replace("\r", ""));
		// Six orders: 3 paid give a 180° green slice (50%), 1 gives a 60° orange slice (17% after
		// rounding 16.67) and 2 give a 120° red slice (33%). Each slice starts where the one
		// before it ends, beginning at -90°.
		Assert.Contains("pie chart: arc -90+180 #FF20B55F, arc 90+60 #FFFF7519, arc 150+120 #FFE80033, \"50%\", \"17%\", \"33%\"", screen);

		// A late answer for a range picked earlier does not replace the figures of the range picked after it.
		var picker = (Picker)typeof(ReportsPage).GetField("dateRangePicker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(phone.Device.Page);
		// This server becomes the API root. It holds back every range except All Time by one
		// second, so the answer to the earlier pick arrives last.
		using var late = new Answer(request => {
			bool allTime = request.QueryString["min"] == "01/01/2010";
			if (!allTime)
				Thread.Sleep(1000);
			return (200, allTime ? "{\"Total\":2}" : "{\"Total\":1}");
		});
		// Send runs the selection on the app's main thread, where picker changes have to happen.
		phone.Device.Main.Send(_ => picker.SelectedIndex = 1, null);
		// The All Time total must stay on screen even though the other range's answer arrives
		// after it.
		Assert.Contains("label: $2.00", phone.Do("pick All Time"));
	}

	[Fact]
	public void Settings_call_support_and_show_the_terms_and_sign_out()
	{
		using var phone = new Phone();
		Assert.Contains("label: merchant@example.com", phone.Do("tap Settings"));

		Assert.Contains("dialog: Call Support", phone.Do("tap 1-800-555-0100"));
		// Answering Call opens a tel: address that holds only the digits of the shown number.
		Assert.Contains("opened: tel:18005550100", phone.Do("answer Call"));
		Assert.Contains("web page: https://", phone.Do("tap Terms of Use"));
		// Up returns from the terms to Settings.
		Assert.Contains("== Settings ==", phone.Do("up"));

		Assert.Contains("== Sign In ==", phone.Do("tap Sign Out"));
		// Signing out clears the static session.
		Assert.Null(Controller.Session);
	}

	[Fact]
	public void Back_is_ignored_on_the_main_tabs_and_asks_before_leaving_payment_details()
	{
		using var phone = new Phone();
		// Back on a main tab keeps the same tab selected.
		Assert.Contains("*[Payment]", phone.Do("back"));
		Assert.Contains("*[Reports]", phone.Do("tap Reports", "back"));
		phone.Do("tap Payment");
		phone.Keys("250");
		phone.Do("tap Charge", "type Customer Name Jane Doe");

		Assert.Contains("dialog: Cancel Payment?", phone.Do("back"));
		var screen = phone.Do("answer No");
		// Answering No keeps what was typed, and no dialog is left open.
		Assert.Contains("entry \"Customer Name\": Jane Doe", screen);
		Assert.DoesNotContain("dialog", screen);

		// The Up button asks the same question as Back.
		Assert.Contains("dialog: Cancel Payment?", phone.Do("up"));
		Assert.Contains("== New Payment ==", phone.Do("answer Yes"));
	}
}
