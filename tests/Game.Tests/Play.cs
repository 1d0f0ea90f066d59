using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game through the host's own loop, as a player at the phone would.
public static class Play
{
	static GameServer.Server gServer;

	// A new phone: an empty data folder, the game started from the splash.
	public static void NewPhone()
	{
		Environment.SetEnvironmentVariable("GAME_DATA", Path.Combine(Path.GetTempPath(), "knight-test-" + Guid.NewGuid().ToString("N")));
		Restart();
	}

	// The same phone, the game started again.
	public static void Restart()
	{
		if (gServer == null)
		{
			gServer = GameServer.Server.Start();
			Environment.SetEnvironmentVariable("GAME_SERVER", gServer.Url);
		}
		Player.Reset();
		Program.Start();
	}

	public static string Do(params string[] nLines)
	{
		string tOut = "";
		foreach (string tLine in nLines) tOut += Program.Do(tLine);
		return tOut;
	}
}
