// Stand-in for the game's server: prints each request line its clients send, answers nothing.
// Usage: GameServer <port>; runs until killed.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public static class Program
{
	private static readonly object mOutLock = new object();

	public static void Main(string[] args)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		Console.Error.WriteLine("listening on 127.0.0.1:" + args[0]);
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			Thread reader = new Thread(ReadRequests);
			reader.IsBackground = true;
			reader.Start(client);
		}
	}

	private static void ReadRequests(object state)
	{
		using (TcpClient client = (TcpClient)state)
		using (StreamReader reader = new StreamReader(client.GetStream()))
		{
			try
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					lock (mOutLock)
					{
						Console.Out.WriteLine(line);
						Console.Out.Flush();
					}
				}
			}
			catch (IOException)
			{
				// The client dropped the connection.
			}
		}
	}
}
