using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using branebex;
using branebex.API;
using Xamarin.Forms;
using Xunit;

/// <summary>Controller's failure branches, against a local server that gives one fixed answer.</summary>
[Collection("Device")]
public class ControllerTests
{
	sealed class Answer : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		public int Requests;

		public Answer(int status, string body)
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Config.kAPIRoot = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
			probe.Stop();
			listener.Prefixes.Add(Config.kAPIRoot);
			listener.Start();
			Task.Run(async () => {
				while (true) {
					HttpListenerContext context;
					try { context = await listener.GetContextAsync(); }
					catch (Exception) { return; }
					Interlocked.Increment(ref Requests);
					context.Response.StatusCode = status;
					context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(body));
					context.Response.Close();
				}
			});
		}

		public void Dispose() => listener.Close();
	}

	static Session SignedIn() => new Session { Token = "t", Identity = "i" };

	[Fact]
	public async Task Without_a_session_gets_fail_and_with_one_login_is_refused_without_a_request()
	{
		using var server = new Answer(200, "{\"Total\":1}");
		Controller.Session = null;
		Assert.False((await Controller.Report("01/01/2026", "12/31/2026")).Success);
		Assert.False((await Controller.Get("logout", "")).Success);

		Controller.Session = SignedIn();
		Assert.False((await Controller.Login("merchant@example.com", "password123")).Success);
		Controller.Session = null;
		Assert.Equal(0, server.Requests);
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
			Assert.Equal((1.5m, 2), (report.Value.Total, report.Value.Paid));
		} finally {
			Controller.Session = null;
		}
	}
}
