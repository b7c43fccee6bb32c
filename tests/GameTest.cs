using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts with an empty scene, no saved settings and its own console.
public abstract class GameTest
{
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Application.LoadLevel("");
		Host.Frame(0);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Host.quit = false;
		PlayGamesPlatform.Activate();
		PlayGamesPlatform.Instance.achievements.Clear();
		Console.SetOut(output);
	}

	protected static void Run(float seconds)
	{
		for (var frame = 0; frame < Math.Round(seconds * 60); frame++) {
			Host.Frame(1 / 60f);
		}
	}

	protected int Printed(string text) => output.ToString().Split(text).Length - 1;
}
