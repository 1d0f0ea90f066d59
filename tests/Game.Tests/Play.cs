using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game through the host's own loop, as a player at the phone would.
public static class Play
{
	public static GameServer.Server Server;

	// A restart of the game's process: every static of the game back to its first value.
	static readonly List<KeyValuePair<FieldInfo, object>> gFirstStatics = new List<KeyValuePair<FieldInfo, object>>();

	static Play()
	{
		foreach (Type tType in typeof(DEF).Assembly.GetTypes())
		{
			if (tType.ContainsGenericParameters) continue;
			foreach (FieldInfo tField in tType.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (tField.IsLiteral || tField.IsInitOnly) continue;
				gFirstStatics.Add(new KeyValuePair<FieldInfo, object>(tField, Copy(tField.GetValue(null))));
			}
		}
	}

	static object Copy(object nValue)
	{
		if (nValue is Array tArray) return tArray.Clone();
		if (nValue is IList && nValue.GetType().IsGenericType) return Activator.CreateInstance(nValue.GetType(), nValue);
		return nValue;
	}

	// A new phone: an empty data folder, the game started from the splash.
	public static void NewPhone()
	{
		UsePhone(Path.Combine(Path.GetTempPath(), "knight-test-" + Guid.NewGuid().ToString("N")));
		Restart();
	}

	// A phone whose player has played before (story and tutorial done), with nSetup applied to the save,
	// started and taken from the title into the field.
	public static void ToField(Action nSetup = null)
	{
		UsePhone(Path.Combine(Path.GetTempPath(), "knight-test-" + Guid.NewGuid().ToString("N")));
		DEF.Define();
		DEF.gPlayCount = 2;
		DEF.gTutorial = Tutorial.END;
		if (nSetup != null) nSetup();
		DEF.SAVE();
		Restart();
		Do("wait 12", "tap UI Root/Camera/screen_intro OnClick_Start", "wait 6");
	}

	static void UsePhone(string nFolder)
	{
		Environment.SetEnvironmentVariable("GAME_DATA", nFolder);
		Reboot();
	}

	static void Reboot()
	{
		Player.Reset();
		foreach (var tFirst in gFirstStatics) tFirst.Key.SetValue(null, Copy(tFirst.Value));
	}

	// The same phone, the game started again.
	public static void Restart()
	{
		if (Server == null)
		{
			Server = GameServer.Server.Start();
			Environment.SetEnvironmentVariable("GAME_SERVER", Server.Url);
		}
		Reboot();
		Program.Start();
	}

	public static string Do(params string[] nLines)
	{
		string tOut = "";
		foreach (string tLine in nLines) tOut += Program.Do(tLine);
		return tOut;
	}

	public static string Label(string nPath)
	{
		return GameObject.Find(nPath).GetComponent<UILabel>().text;
	}
}
