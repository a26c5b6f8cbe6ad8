// Stand-in for Google's expansion-file (OBB) downloader plug-in; there is no Java VM here.
using System;
using System.IO;
using UnityEngine;

public static class GooglePlayDownloader
{
	// How many times the download of the expansion files was asked for.
	public static int fetchRequestCount;

	public static bool RunningOnAndroid()
	{
		return OperatingSystem.IsAndroid();
	}

	// The folder the expansion files live in: "obb" in the game's data folder.
	public static string GetExpansionFilePath()
	{
		return Path.Combine(Application.dataPath, "obb");
	}

	// The main expansion file (main.<version>.<package>.obb) of the highest version in the folder,
	// or null when there is none or the folder is missing.
	public static string GetMainOBBPath(string expansionFilePath)
	{
		if (!Directory.Exists(expansionFilePath))
		{
			return null;
		}
		string best = null;
		int bestVersion = -1;
		string[] files = Directory.GetFiles(expansionFilePath, "main.*.obb");
		for (int i = 0; i < files.Length; i++)
		{
			string[] parts = Path.GetFileName(files[i]).Split('.');
			int version;
			if (!int.TryParse(parts[1], out version))
			{
				version = 0;
			}
			if (version > bestVersion)
			{
				best = files[i];
				bestVersion = version;
			}
		}
		return best;
	}

	public static void FetchOBB()
	{
		fetchRequestCount++;
		Debug.Log("GooglePlayDownloader: expansion file download asked (" + fetchRequestCount + ")");
	}
}
