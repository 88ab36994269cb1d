// Stands in for the Android device: the one start of the app. Usage: AndroidHost [--api URL]
// then one command a line on standard input (tap, type, pick, answer, back, up, sign, card, scan, say, show, quit).
using System;

namespace AndroidHost
{
	static class Program
	{
		static int Main(string[] args)
		{
			var api = Array.IndexOf(args, "--api");
			if (api >= 0 && api + 1 < args.Length)
				branebex.Config.kAPIRoot = args[api + 1];
			var device = AndroidDevice.Start();
			Console.WriteLine(device.Do("show"));
			string line;
			while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			{
				if (line.Trim().Length == 0)
					continue;
				Console.WriteLine(device.Do(line));
			}
			return 0;
		}
	}
}
