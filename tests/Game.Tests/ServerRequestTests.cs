/*
 * Checks NetSender against loopback listeners. A mail button click opens the wait panel and sends
 * its request, a refused connection is written to stderr without stopping the next request, and a
 * connection the server closed is opened again for the next send.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class ServerRequestTests
{
	public ServerRequestTests()
	{
		Scene.Reset();
		TestServer.Start();
	}

	[Fact]
	public void MailButtonRequestReachesTheServer()
	{
		GameObject wait = Scene.Make("Wait");
		wait.SetActive(false);
		Scene.Add<GameMain>("GameMain").waitServerPanel = wait;
		Scene.Add<UIMain>("UIMain");
		// With playerSkillBtnNum set to 4, the OnClick message leads to SEND_MAIL_GET_LIST 0.
		Scene.Add<NavBtnClick>("MailBtn").playerSkillBtnNum = 4;
		GameObject.Find("MailBtn").SendMessage("OnClick");
		Assert.True(wait.activeSelf);
		Assert.Equal("SEND_MAIL_GET_LIST 0", TestServer.Next());
	}

	[Fact]
	public void UnreachableServerIsLoggedAndTheNextRequestConnects()
	{
		// Binding to port 0 and then stopping leaves a free port that nothing listens on, so the
		// first connect is refused.
		TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
		closed.Start();
		GameDefine.PORT = ((IPEndPoint)closed.LocalEndpoint).Port;
		closed.Stop();
		StringWriter errors = new StringWriter();
		TextWriter stderr = Console.Error;
		Console.SetError(errors);
		NetSender sender = new NetSender();
		try
		{
			sender.SendLogout();
		}
		finally
		{
			Console.SetError(stderr);
		}
		Assert.Contains("\"SendLogout\"", errors.ToString());
		TestServer.Start();
		sender.SendWishRank();
		Assert.Equal("SendWishRank", TestServer.Next());
	}

	[Fact]
	public void ServerThatDroppedTheConnectionIsReconnected()
	{
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		GameDefine.PORT = ((IPEndPoint)server.LocalEndpoint).Port;
		NetSender sender = new NetSender();
		sender.SendPlaneMove(3);
		Assert.Equal("SendPlaneMove 3", AcceptLine(server, true));
		// The second AcceptLine waits for a new connection, so the vote can be read only if the
		// sender connects again after the first socket was closed.
		Thread.Sleep(200);
		sender.SendPlanesVote(7);
		Assert.Equal("SendPlanesVote 7", AcceptLine(server, false));
		server.Stop();
	}

	static string AcceptLine(TcpListener server, bool thenClose)
	{
		Task<TcpClient> accept = server.AcceptTcpClientAsync();
		Assert.True(accept.Wait(5000));
		accept.Result.GetStream().ReadTimeout = 5000;
		string line = new StreamReader(accept.Result.GetStream()).ReadLine();
		if (thenClose)
		{
			accept.Result.Close();
		}
		return line;
	}
}
