// Plain stand-in for the game's web and socket servers, written for this project: the console
// program around GameServer. Not the maker's server.
//
//   GameServer [--web-port N] [--socket-port N] [--maintenance "message"] [--outdated]
//
// Prints the two ports ("web-port: N", "socket-port: N") and the demo accounts, then runs until it
// is killed, "quit" is typed, or standard input closes. Started with standard input on /dev/null
// (a background job), it runs until killed.
using System;
using System.IO;
using System.Threading;

namespace GameServerStub
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			GameServer server = new GameServer();
			for (int i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
				case "--web-port":
					server.WebPort = int.Parse(args[++i]);
					break;
				case "--socket-port":
					server.SocketPort = int.Parse(args[++i]);
					break;
				case "--maintenance":
					server.ServerState = 1;
					server.ServerMessage = args[++i];
					break;
				case "--outdated":
					server.VersionAnswer = "N";
					break;
				default:
					Console.Error.WriteLine("usage: GameServer [--web-port N] [--socket-port N] [--maintenance \"message\"] [--outdated]");
					return 2;
				}
			}

			server.Start();
			Console.WriteLine("GameServer stand-in on 127.0.0.1");
			Console.WriteLine("web-port: " + server.WebPort);
			Console.WriteLine("socket-port: " + server.SocketPort);
			Console.WriteLine("state page: http://127.0.0.1:" + server.WebPort + "/?debug=35");
			if (server.ServerState != 0)
				Console.WriteLine("under maintenance: " + server.ServerMessage);
			if (server.VersionAnswer != "Y")
				Console.WriteLine("version answer: " + server.VersionAnswer);
			foreach (Account a in server.Accounts.Values)
				Console.WriteLine("demo account: " + a.ID + " / " + a.Password + " (" + a.Nick + ")");

			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (line.Trim() == "quit")
					break;
			}
			if (line == null && StdinIsDevNull())
				Thread.Sleep(Timeout.Infinite);

			server.Stop();
			return 0;
		}

		static bool StdinIsDevNull()
		{
			try
			{
				FileSystemInfo link = File.ResolveLinkTarget("/proc/self/fd/0", false);
				return link != null && link.FullName == "/dev/null";
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
