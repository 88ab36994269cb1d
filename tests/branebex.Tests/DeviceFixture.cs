using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using AndroidHost;
using branebex;
using branebex.API;
using PaymentsApi;
using Xunit;

// The device tests share static app state (the main thread, the session, the API root), and the
// speech test plays the main thread itself: every test runs in sequence.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The phone with the app started from its launcher activity, pointed at the payments stand-in on
/// a free loopback port; signed in as the seeded merchant unless asked not to be.
/// </summary>
sealed class Phone : IDisposable
{
	public const string Card = "4111111111111111";

	public readonly PaymentsServer Server;
	public readonly AndroidDevice Device;
	/// <summary>What the payments server prints while the phone is on, such as the receipts it sends.</summary>
	public readonly StringWriter Printed = new StringWriter();
	readonly TextWriter console = Console.Out;

	public Phone(bool signedIn = true)
	{
		Console.SetOut(Printed);
		Server = PaymentsServer.Start(0);
		Config.kAPIRoot = Server.BaseUrl;
		Controller.Session = null;
		Device = AndroidDevice.Start();
		if (signedIn)
			Assert.Contains("== New Payment ==", Do("tap Sign In", "type E-mail merchant@example.com", "type Password password123", "tap Log In"));
	}

	/// <summary>Runs the device commands in order and answers with the last screen.</summary>
	public string Do(params string[] commands)
	{
		string screen = null;
		foreach (var command in commands)
			screen = Device.Do(command);
		return screen;
	}

	/// <summary>Taps the keypad's digits.</summary>
	public string Keys(string digits) => Do(digits.Select(d => "tap " + d).ToArray());

	/// <summary>The order that the shown signature page will place.</summary>
	public Order Order() => (Order)typeof(SignaturePage).GetField("_order", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Device.Page);

	/// <summary>
	/// Runs the commands against an address that takes connections and never answers, with a short
	/// network timeout, and answers with the last screen; the API root and timeout are put back.
	/// </summary>
	public string Unanswered(params string[] commands)
	{
		var silent = new TcpListener(IPAddress.Loopback, 0);
		silent.Start();
		string root = Config.kAPIRoot;
		int timeout = Config.kNetworkTimeout;
		try {
			Config.kAPIRoot = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/";
			Config.kNetworkTimeout = 300;
			return Do(commands);
		} finally {
			Config.kAPIRoot = root;
			Config.kNetworkTimeout = timeout;
			silent.Stop();
		}
	}

	public void Dispose()
	{
		Device.Dispose();
		Server.Dispose();
		Console.SetOut(console);
		Controller.Session = null;
		Assert.Empty(Device.Main.Crashes);
	}
}
