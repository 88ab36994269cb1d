/*
 * Checks the Controller's requests against Answer, a local HttpListener that its constructor makes
 * the API root. Answer counts the requests it gets and keeps the last body, so a test can prove
 * that a call sent nothing, or see exactly what it sent. Each test sets Controller.Session itself
 * and clears it afterwards, because the session is static and the other device tests share it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using branebex;
using branebex.API;
using Xamarin.Forms;
using Xunit;

/// <summary>A local server for the API root that answers each request as it is told, and keeps the last body sent.</summary>
sealed class Answer : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	public int Requests;
	public string Body;

	public Answer(int status, string body) : this(request => (status, body)) { }

	public Answer(Func<HttpListenerRequest, (int status, string body)> answer)
	{
		// Binding to port 0 lets the system pick a free port. The probe is then stopped so that
		// the HttpListener can take that port, and Config.kAPIRoot is pointed at it so that
		// Controller calls reach this server.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		Config.kAPIRoot = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
		probe.Stop();
		listener.Prefixes.Add(Config.kAPIRoot);
		listener.Start();
		Task.Run(async () => {
			while (true) {
				HttpListenerContext context;
				// Closing the listener in Dispose makes this await throw, and that ends the loop.
				try { context = await listener.GetContextAsync(); }
				catch (Exception) { return; }
				Interlocked.Increment(ref Requests);
				// The body is read on the accepting loop, so Body always holds the last body
				// received, even while earlier answers are still pending.
				Body = new StreamReader(context.Request.InputStream).ReadToEnd();
				// Each answer runs on its own task, so a handler that sleeps does not hold back
				// the next request.
				_ = Task.Run(() => {
					var (status, body) = answer(context.Request);
					context.Response.StatusCode = status;
					context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(body));
					context.Response.Close();
				});
			}
		});
	}

	public void Dispose() => listener.Close();
}

/// <summary>Controller's failure branches and request bodies, against a local server.</summary>
[Collection("Device")]
public class ControllerTests
{
	static Session SignedIn() => new Session { Token = "t", Identity = "i" };

	[Fact]
	public async Task Without_a_session_gets_fail_and_with_one_login_is_refused_without_a_request()
	{
		using var server = new Answer(200, "{\"Total\":1}");
		Controller.Session = null;
		// Without a session, both calls fail, and the count checked at the end shows that they
		// send nothing.
		Assert.False((await Controller.Report("01/01/2026", "12/31/2026")).Success);
		Assert.False((await Controller.Get("logout", "")).Success);

		Controller.Session = SignedIn();
		// While a session is already held, Login is refused before it sends any request.
		Assert.False((await Controller.Login("merchant@example.com", "password123")).Success);
		Controller.Session = null;
		Assert.Equal(0, server.Requests);
	}

	[Fact]
	public async Task Login_sends_a_quote_or_backslash_in_the_credentials_as_part_of_their_values()
	{
		using var server = new Answer(401, "");
		Controller.Session = null;
		Assert.False((await Controller.Login("o\"neil@example.com", "pass\\word1")).Success);
		// The 401 makes Login fail, but its body was still captured. Parsing it as JSON and
		// reading back the exact values shows that the quote and the backslash were escaped.
		var body = Newtonsoft.Json.Linq.JObject.Parse(server.Body);
		Assert.Equal(("o\"neil@example.com", "pass\\word1"), ((string)body["Username"], (string)body["Password"]));
	}

	[Theory]
	[InlineData(500, "{\"Total\":1}")]
	[InlineData(201, "{\"Total\":1}")]
	[InlineData(200, "")]
	public async Task A_non_200_answer_or_an_empty_body_fails(int status, string body)
	{
		Forms.Init(new branebex.Android.MainActivity(), null);
		using var server = new Answer(status, body);
		Controller.Session = SignedIn();
		try {
			var get = await Controller.Report("01/01/2026", "12/31/2026");
			Assert.Equal((false, null), (get.Success, get.Value));
			var post = await Controller.PlaceOrder(new Order());
			Assert.Equal((false, null), (post.Success, post.Value));
			// One request per call shows that each failure came from the answer and not from a
			// call that never reached the server.
			Assert.Equal(2, server.Requests);
		} finally {
			Controller.Session = null;
		}
	}

	[Fact]
	public async Task A_200_answer_with_a_body_succeeds()
	{
		Forms.Init(new branebex.Android.MainActivity(), null);
		using var server = new Answer(200, "{\"Total\":1.5,\"Paid\":2}");
		Controller.Session = SignedIn();
		try {
			var report = await Controller.Report("01/01/2026", "12/31/2026");
			Assert.True(report.Success);
			// The decimal total and the integer paid count are both read from the JSON body.
			Assert.Equal((1.5m, 2), (report.Value.Total, report.Value.Paid));
		} finally {
			Controller.Session = null;
		}
	}
}
