using System;
using System.Threading.Tasks;
using branebex;
using branebex.API;
using PaymentsApi;
using Xamarin.Forms;
using Xunit;

[Collection("Device")]
public class PaymentsApiTests
{
	/// <summary>
	/// Starts the payments server on a free loopback port and points the app at it; the app's own
	/// Forms.Init registers AppExtensions, which signs every call after sign-in.
	/// </summary>
	static PaymentsServer StartServer()
	{
		Forms.Init(new global::branebex.Android.MainActivity(), null);
		PaymentsServer server = PaymentsServer.Start(0);
		Config.kAPIRoot = server.BaseUrl;
		Controller.Session = null;
		return server;
	}

	static Order NewOrder(string cardNumber, decimal amount)
	{
		return new Order
		{
			Payment = new PaymentProfile { Id = 1 },
			Person = new Person { FirstName = "Ann", LastName = "Lee", FullName = "Ann Lee" },
			CreditCard = new CreditCard { FirstName = "Ann", LastName = "Lee", FullName = "Ann Lee", Number = cardNumber, CardType = CardType.Visa, ExpirationMonth = 12, ExpirationYear = DateTime.UtcNow.Year % 100 + 2, CVV = 123 },
			Amount = amount,
		};
	}

	[Fact]
	public async Task Signed_calls_through_Controller_sign_in_pay_report_send_a_receipt_and_sign_out()
	{
		using (PaymentsServer server = StartServer())
		{
			Assert.False((await Controller.Login("merchant@example.com", "wrongpass1")).Success);
			Response<bool> login = await Controller.Login("merchant@example.com", "password123");
			Assert.True(login.Success);
			Assert.Equal("merchant@example.com", Controller.Session.Email);

			var profiles = await Controller.PaymentProfiles();
			Assert.True(profiles.Success);
			Assert.Contains(profiles.Value, p => p.Id == 1 && p.Name == "Retail" && p.Minimum == 1 && p.Maximum == 500 && p.Enabled);

			Response<PaymentResponse> approved = await Controller.PlaceOrder(NewOrder("4111111111111111", 25.50m));
			Assert.True(approved.Success);
			Assert.True(approved.Value.Success);
			Response<PaymentResponse> declined = await Controller.PlaceOrder(NewOrder("4111111111111112", 30m));
			Assert.False(declined.Success);

			string today = DateTime.UtcNow.ToString("MM/dd/yyyy");
			Response<Report> report = await Controller.Report(today, today);
			Assert.True(report.Success);
			Assert.Equal(25.50m, report.Value.Total);
			Assert.Equal(1, report.Value.Paid);
			Assert.Equal(1, report.Value.Declined);
			Assert.Equal(0, report.Value.Refunded);

			Assert.True((await Controller.SendReceipt(approved.Value.OrderNumber, "ann@example.com")).Success);
			Assert.Contains(server.Receipts, r => r.OrderNumber == approved.Value.OrderNumber && r.EmailAddress == "ann@example.com");

			Assert.True((await Controller.Logout()).Success);
			Assert.Null(Controller.Session);
		}
	}

	[Fact]
	public async Task A_call_signed_with_the_wrong_token_is_refused()
	{
		using (PaymentsServer server = StartServer())
		{
			Assert.True((await Controller.Login("merchant@example.com", "password123")).Success);
			string token = Controller.Session.Token;

			Controller.Session.Token = token + "x";
			var refused = await Controller.PaymentProfiles();
			Controller.Session.Token = token;

			Assert.False(refused.Success);
			Assert.Null(refused.Value);
			Assert.True((await Controller.PaymentProfiles()).Success);
			Controller.Session = null;
		}
	}
}
