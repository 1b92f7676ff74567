// Stands in for the smart plug device: runs a PlugServer until stdin closes or the process is killed.
using System;

namespace SmartPlug
{
	static class Program
	{
		static void Main(string[] args)
		{
			int ssdp = 19001, http = 19002;
			string name = "Smart Plug";
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--ssdp-port") ssdp = int.Parse(args[i + 1]);
				else if (args[i] == "--http-port") http = int.Parse(args[i + 1]);
				else if (args[i] == "--name") name = args[i + 1];
			}
			using (var plug = new PlugServer(name, ssdp, http))
			{
				plug.Start();
				Console.WriteLine("plug: \"" + name + "\" ready, ssdp udp port " + plug.SsdpPort + ", http port " + plug.HttpPort);
				while (Console.In.ReadLine() != null) { }
			}
		}
	}
}
