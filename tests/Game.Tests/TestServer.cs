/*
 * Collects the request lines that tests check. One listener and accept thread are made on the
 * first Start and reused, each connection gets its own background reader, and all lines go into
 * one blocking queue that Next takes from.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

// A listener on a free loopback port that GameDefine is pointed at; it collects every request line.
public static class TestServer
{
	static TcpListener listener;
	static BlockingCollection<string> lines = new BlockingCollection<string>();

	public static void Start()
	{
		if (listener == null)
		{
			listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			new Thread(AcceptLoop) { IsBackground = true }.Start();
		}
		GameDefine.HOST = "127.0.0.1";
		GameDefine.PORT = ((IPEndPoint)listener.LocalEndpoint).Port;
		string dropped;
		// Draining the queue on every Start drops earlier tests' lines, so Next sees only requests
		// made after this call.
		while (lines.TryTake(out dropped))
		{
		}
	}

	public static string Next(int timeoutMs = 5000)
	{
		string line;
		// Returns null if no line arrives within the timeout, which lets a test assert that
		// nothing was sent.
		return lines.TryTake(out line, timeoutMs) ? line : null;
	}

	static void AcceptLoop()
	{
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			new Thread(() =>
			{
				StreamReader reader = new StreamReader(client.GetStream());
				string line;
				// An IOException from a dropped connection ends only this reader; the accept loop
				// keeps running.
				try
				{
					while ((line = reader.ReadLine()) != null)
					{
						lines.Add(line);
					}
				}
				catch (IOException)
				{
				}
			}) { IsBackground = true }.Start();
		}
	}
}
