/*
 * Turns each request into one text line and writes it over a TCP connection held in client and
 * writer, which are set and cleared together. Each public method passes a fixed request name and
 * its arguments to SendRequest. SendRequest joins them with spaces and drops a connection the
 * server has closed. It opens a connection when writer is null and writes the line. On any
 * exception it logs the line and the endpoint, then clears both fields, so the failed line is
 * dropped and the next request reconnects.
 */
using System;
using System.IO;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// Sends the game's requests to the server, one line each: the request's name and its arguments,
/// separated by spaces. The connection to GameDefine.HOST:GameDefine.PORT is opened on first use
/// and opened again after it fails.
/// </summary>
public class NetSender
{
	public static NetSender instance = new NetSender();

	private TcpClient client;
	private StreamWriter writer;

	public void SendLogin(int thirdPartyId, string msg)
	{
		SendRequest("SendLogin", thirdPartyId, msg);
	}

	public void SendLogout()
	{
		SendRequest("SendLogout");
	}

	public void SendBuyCommodity(int itemID, int num)
	{
		SendRequest("SendBuyCommodity", itemID, num);
	}

	public void GetCurrentOpponent()
	{
		SendRequest("GetCurrentOpponent");
	}

	public void SendEnterDamageLadder()
	{
		SendRequest("SendEnterDamageLadder");
	}

	public void SendEnterSurvivorTrial()
	{
		SendRequest("SendEnterSurvivorTrial");
	}

	public void SendEnterSkillBattle()
	{
		SendRequest("SendEnterSkillBattle");
	}

	public void SEND_SEVEN_DAYS_STORE_GET_INFO()
	{
		SendRequest("SEND_SEVEN_DAYS_STORE_GET_INFO");
	}

	public void SEND_SEVEN_DAYS_TARGET_GET_IFNO()
	{
		SendRequest("SEND_SEVEN_DAYS_TARGET_GET_IFNO");
	}

	public void Send_TimesTarget_GetInfo()
	{
		SendRequest("Send_TimesTarget_GetInfo");
	}

	public void SEND_MAIL_GET_LIST(int page)
	{
		SendRequest("SEND_MAIL_GET_LIST", page);
	}

	public void SEND_ENTER_ACTIVITY()
	{
		SendRequest("SEND_ENTER_ACTIVITY");
	}

	public void SEND_ACHIEVEMENT_GET_INFO()
	{
		SendRequest("SEND_ACHIEVEMENT_GET_INFO");
	}

	public void SEND_VITALITY_GET_INFO()
	{
		SendRequest("SEND_VITALITY_GET_INFO");
	}

	public void SendPlanesEnter()
	{
		SendRequest("SendPlanesEnter");
	}

	public void SendOverServerRequest()
	{
		SendRequest("SendOverServerRequest");
	}

	public void SendSecretStoreRefresh(int storeType, bool isManualRefresh, int refreshTimes)
	{
		SendRequest("SendSecretStoreRefresh", storeType, isManualRefresh, refreshTimes);
	}

	public void SendEnterMysteryCave()
	{
		SendRequest("SendEnterMysteryCave");
	}

	public void SendWishRank()
	{
		SendRequest("SendWishRank");
	}

	public void Send_GetBeliefInfo()
	{
		SendRequest("Send_GetBeliefInfo");
	}

	public void SendEnterAlchemy()
	{
		SendRequest("SendEnterAlchemy");
	}

	public void SendPeakArenaGetReward(int rewardID)
	{
		SendRequest("SendPeakArenaGetReward", rewardID);
	}

	public void SendPeakArenaExchange(int shopItemID)
	{
		SendRequest("SendPeakArenaExchange", shopItemID);
	}

	public void SendPlaneMove(int index)
	{
		SendRequest("SendPlaneMove", index);
	}

	public void SendPlanesVote(int planeID)
	{
		SendRequest("SendPlanesVote", planeID);
	}

	private void SendRequest(string requestName, params object[] args)
	{
		string line = requestName;
		for (int i = 0; i < args.Length; i++)
		{
			// Each argument is turned into text by concatenation, so SendSecretStoreRefresh(2,
			// true, 3) sends "SendSecretStoreRefresh 2 True 3".
			line += " " + args[i];
		}
		try
		{
			// The server never answers, so a readable socket with nothing to read means it closed.
			if (client != null && client.Client.Poll(0, SelectMode.SelectRead) && client.Available == 0)
			{
				CloseConnection();
			}
			// A null writer is the only test for having no connection.
			if (writer == null)
			{
				client = new TcpClient(GameDefine.HOST, GameDefine.PORT);
				writer = new StreamWriter(client.GetStream());
				// Without AutoFlush, lines could sit in the writer's buffer instead of reaching
				// the socket.
				writer.AutoFlush = true;
				// A fixed "\n" gives every platform the same line ending, rather than
				// Environment.NewLine.
				writer.NewLine = "\n";
			}
			writer.WriteLine(line);
		}
		catch (Exception e)
		{
			Debug.LogError("NetSender could not send \"" + line + "\" to " + GameDefine.HOST + ":" + GameDefine.PORT + ": " + e.Message);
			// Clearing the fields here makes the next SendRequest open a new connection.
			CloseConnection();
		}
	}

	private void CloseConnection()
	{
		// client is still null when the TcpClient constructor itself threw.
		if (client != null)
		{
			client.Close();
		}
		client = null;
		writer = null;
	}
}
