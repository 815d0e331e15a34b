/*
 * Helpers shared by both test classes: they feed newline-separated commands to the host and look
 * up engine objects by name. Console.Out and the engine are shared statics, so parallel tests
 * would overwrite each other.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the host's commands as the start command does, on a fresh engine, and returns what it printed.
/// </summary>
static class Play
{
	/// <summary>
	/// Sets rewarded ads to finish and interstitials to fill, so every test starts from the same ad
	/// outcome.
	/// </summary>
	public static string Run(string commands)
	{
		Engine.Reset();
		Advertisement.result = ShowResult.Finished;
		InterstitialAd.fill = true;
		return Capture(() => Host.Run(new StringReader(commands)));
	}

	/// <summary>
	/// Unlike Run, this keeps the current engine state.
	/// </summary>
	public static string More(string commands)
	{
		return Capture(() => Host.Commands(new StringReader(commands)));
	}

	public static string Level(int level)
	{
		return "scene MainMenu\ncall LevelSelection.LevelSelect " + level + "\nwait 0.2\n";
	}

	public static bool Active(string name) { return Engine.Find(name).activeInHierarchy; }
	public static T Get<T>(string name) { return Engine.Find(name).GetComponent<T>(); }

	static string Capture(Action run)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// Console.Out is restored even when the commands throw.
		try { run(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}
}
