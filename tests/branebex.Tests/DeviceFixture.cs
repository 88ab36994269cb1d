using System;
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

	public Phone(bool signedIn = true)
	{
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

	/// <summary>An address that takes connections and never answers.</summary>
	public static TcpListener Silent(out string root)
	{
		var silent = new TcpListener(IPAddress.Loopback, 0);
		silent.Start();
		root = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/";
		return silent;
	}

	public void Dispose()
	{
		Device.Dispose();
		Server.Dispose();
		Controller.Session = null;
		Assert.Empty(Device.Main.Crashes);
	}
}
