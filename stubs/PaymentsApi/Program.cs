// Stands in for the payments API that branebex's API/Controller talks to: starts the server from the command line.
using System;
using System.Threading;

namespace PaymentsApi
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = 0;
			for (int i = 0; i + 1 < args.Length; i++)
				if (args[i] == "--port")
					port = int.Parse(args[i + 1]);

			using (PaymentsServer server = PaymentsServer.Start(port))
			{
				Console.WriteLine(server.BaseUrl);
				var stop = new ManualResetEventSlim();
				Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
				stop.Wait();
			}
		}
	}
}
