// Stands in for the payments API that branebex's API/Controller talks to: sign-in, signed calls, profiles,
// orders, reports and receipts, answered from the merchants in seed.json and kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace PaymentsApi
{
	/// <summary>
	/// Answers the app's calls from merchants read from seed.json at start. All sessions and placed
	/// orders live only in this process's memory, so they are lost when it stops.
	/// </summary>
	public class Profile
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public decimal Minimum { get; set; }
		public decimal Maximum { get; set; }
		public bool Enabled { get; set; }
		public string Image { get; set; }
		public string Label { get; set; }
		public string LabelName { get; set; }
		public string CurrencySymbol { get; set; }
	}

	public class OrderRecord
	{
		public long OrderNumber { get; set; }
		public DateTime Date { get; set; }
		public long ProfileId { get; set; }
		public decimal Amount { get; set; }
		public string Status { get; set; }
	}

	public class Merchant
	{
		public string Email { get; set; }
		public string Password { get; set; }
		public List<Profile> Profiles { get; set; } = new List<Profile>();
		public List<OrderRecord> Orders { get; set; } = new List<OrderRecord>();
	}

	/// <summary>
	/// The parts of the app's Order that the server reads.
	/// </summary>
	public class PlacedOrder
	{
		public Profile Payment { get; set; }
		public Card CreditCard { get; set; }
		public decimal Amount { get; set; }

		public class Card
		{
			public string Number { get; set; }
			public int ExpirationMonth { get; set; }
			public int ExpirationYear { get; set; }
		}
	}

	public sealed class PaymentsServer : IDisposable
	{
		static readonly JsonSerializerOptions json = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

		readonly object gate = new object();
		readonly HttpListener listener = new HttpListener();
		readonly List<Merchant> merchants;
		// Identity -> (Token, merchant) of each signed-in session.
		readonly Dictionary<string, KeyValuePair<string, Merchant>> sessions = new Dictionary<string, KeyValuePair<string, Merchant>>();

		public string BaseUrl { get; }

		PaymentsServer(int port, List<Merchant> merchants)
		{
			this.merchants = merchants;
			BaseUrl = $"http://127.0.0.1:{port}/api/tap/";
			listener.Prefixes.Add(BaseUrl);
			listener.Start();
			Task.Run(Serve);
		}

		/// <summary>
		/// Starts the server on 127.0.0.1:port (0 picks a free port), seeded from seed.json beside this assembly.
		/// </summary>
		public static PaymentsServer Start(int port)
		{
			string dir = Path.GetDirectoryName(typeof(PaymentsServer).Assembly.Location);
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(dir, "seed.json"))))
			{
				var merchants = doc.RootElement.GetProperty("Merchants").Deserialize<List<Merchant>>(json);
				if (port == 0)
				{
					var probe = new TcpListener(IPAddress.Loopback, 0);
					probe.Start();
					port = ((IPEndPoint)probe.LocalEndpoint).Port;
					probe.Stop();
				}
				return new PaymentsServer(port, merchants);
			}
		}

		public void Stop()
		{
			if (listener.IsListening)
				listener.Stop();
			listener.Close();
		}

		public void Dispose()
		{
			Stop();
		}

		async Task Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception) when (!listener.IsListening)
				{
					return;
				}
				catch (HttpListenerException)
				{
					continue;
				}
				_ = Task.Run(() => Handle(context));
			}
		}

		void Handle(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			int status;
			object answer;
			try
			{
				string body;
				using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
					body = reader.ReadToEnd();
				string resource = request.Url.AbsolutePath.Substring(new Uri(BaseUrl).AbsolutePath.Length).TrimEnd('/');
				lock (gate)
					status = Answer(request.HttpMethod + " " + resource, request, body, out answer);
			}
			catch (JsonException)
			{
				status = 400;
				answer = null;
			}

			HttpListenerResponse response = context.Response;
			response.StatusCode = status;
			if (answer != null)
			{
				byte[] bytes = JsonSerializer.SerializeToUtf8Bytes(answer, answer.GetType());
				response.ContentType = "application/json";
				response.ContentLength64 = bytes.Length;
				response.OutputStream.Write(bytes, 0, bytes.Length);
			}
			response.Close();
		}

		int Answer(string call, HttpListenerRequest request, string body, out object answer)
		{
			answer = null;
			if (call == "POST login")
				return Login(body, out answer);

			Merchant merchant = Verify(request, body);
			if (merchant == null)
				return 401;

			var query = request.QueryString;
			switch (call)
			{
				case "GET logout":
					sessions.Remove(request.Headers["tap-api-security-identifier"]);
					return 200;
				case "GET payments":
					answer = merchant.Profiles;
					return 200;
				case "GET report":
					return Report(merchant, query["min"], query["max"], out answer);
				case "POST order":
					return PlaceOrder(merchant, JsonSerializer.Deserialize<PlacedOrder>(body, json), out answer);
				case "POST invoice":
					long number;
					long.TryParse(query["orderNumber"], out number);
					string email = query["emailAddress"];
					if (string.IsNullOrEmpty(email) || !merchant.Orders.Any(o => o.OrderNumber == number && o.Status == "Paid"))
						return 404;
					// No mail goes out here: a receipt only produces this console line.
					Console.WriteLine($"Receipt for order {number} sent to {email}");
					return 200;
			}
			return 404;
		}

		int Login(string body, out object answer)
		{
			answer = null;
			using (JsonDocument doc = JsonDocument.Parse(body))
			{
				JsonElement username, password;
				if (!doc.RootElement.TryGetProperty("Username", out username) || !doc.RootElement.TryGetProperty("Password", out password))
					return 401;
				Merchant merchant = merchants.FirstOrDefault(m => string.Equals(m.Email, username.GetString(), StringComparison.OrdinalIgnoreCase)
					&& m.Password == password.GetString());
				if (merchant == null)
					return 401;

				string token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
				string identity = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
				sessions[identity] = new KeyValuePair<string, Merchant>(token, merchant);
				DateTime now = DateTime.UtcNow;
				answer = new Dictionary<string, string>
				{
					{ "Token", token },
					{ "Created", now.ToString("o") },
					{ "Expires", now.AddDays(1).ToString("o") },
					{ "Identity", identity },
					{ "Success", "true" },
					{ "Message", "Signed in" },
				};
				return 200;
			}
		}

		/// <summary>
		/// The merchant whose session signed the request: hash = Base64(HMAC-SHA256(Token, timestamp + "\n" + body)).
		/// </summary>
		Merchant Verify(HttpListenerRequest request, string body)
		{
			string identity = request.Headers["tap-api-security-identifier"];
			string timestamp = request.Headers["tap-api-security-timestamp"];
			string hash = request.Headers["tap-api-security-hash"];
			KeyValuePair<string, Merchant> session;
			if (identity == null || timestamp == null || hash == null || !sessions.TryGetValue(identity, out session))
				return null;
			using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(session.Key)))
			{
				string expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(timestamp + "\n" + body)));
				return expected == hash ? session.Value : null;
			}
		}

		int Report(Merchant merchant, string min, string max, out object answer)
		{
			answer = null;
			DateTime from, to;
			if (!DateTime.TryParseExact(min, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out from)
				|| !DateTime.TryParseExact(max, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out to))
				return 400;
			var orders = merchant.Orders.Where(o => o.Date.Date >= from && o.Date.Date <= to).ToList();
			// Total is the paid amount; Paid, Declined and Refunded count orders (Report.cs: counts are ints).
			answer = new
			{
				Total = orders.Where(o => o.Status == "Paid").Sum(o => o.Amount),
				Paid = orders.Count(o => o.Status == "Paid"),
				Declined = orders.Count(o => o.Status == "Declined"),
				Refunded = orders.Count(o => o.Status == "Refunded"),
			};
			return 200;
		}

		int PlaceOrder(Merchant merchant, PlacedOrder order, out object answer)
		{
			Profile profile = merchant.Profiles.FirstOrDefault(p => order.Payment != null && p.Id == order.Payment.Id);
			string refusal = null;
			if (profile == null || !profile.Enabled)
				refusal = "Payment profile not available";
			else if (order.Amount < profile.Minimum || order.Amount > profile.Maximum)
				refusal = "Amount outside the profile limits";
			else if (order.CreditCard == null || !Luhn(order.CreditCard.Number))
				refusal = "Card number invalid";
			else if (Expired(order.CreditCard.ExpirationMonth, order.CreditCard.ExpirationYear))
				refusal = "Card expired";

			// No card is charged. The order is approved or declined here, by the profile's limits,
			// a Luhn check and the expiry date, rather than by a card network.
			var record = new OrderRecord
			{
				OrderNumber = merchants.SelectMany(m => m.Orders).Select(o => o.OrderNumber).DefaultIfEmpty(100000).Max() + 1,
				Date = DateTime.UtcNow.Date,
				ProfileId = order.Payment?.Id ?? 0,
				Amount = order.Amount,
				Status = refusal == null ? "Paid" : "Declined",
			};
			merchant.Orders.Add(record);
			answer = new
			{
				Success = refusal == null,
				Message = refusal ?? "Approved",
				Code = refusal == null ? 200 : 402,
				OrderNumber = record.OrderNumber,
			};
			return refusal == null ? 200 : 402;
		}

		static bool Luhn(string number)
		{
			if (number == null || number.Length < 12 || number.Length > 19 || !number.All(char.IsAsciiDigit))
				return false;
			int sum = 0;
			for (int i = 0; i < number.Length; i++)
			{
				int digit = number[number.Length - 1 - i] - '0';
				if (i % 2 == 1)
					digit = digit * 2 > 9 ? digit * 2 - 9 : digit * 2;
				sum += digit;
			}
			return sum % 10 == 0;
		}

		/// <summary>
		/// A card is good through the last day of its expiry month; a two-digit year is in this century.
		/// </summary>
		static bool Expired(int month, int year)
		{
			if (year < 100)
				year += 2000;
			if (month < 1 || month > 12)
				return true;
			DateTime now = DateTime.UtcNow;
			return year < now.Year || (year == now.Year && month < now.Month);
		}
	}
}
