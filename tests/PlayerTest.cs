using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the player's scene in a temporary data folder, as the README's start command does, and
/// drives it through the player's commands.
/// </summary>
public abstract class PlayerTest : IDisposable
{
	protected readonly string Data = Directory.CreateTempSubdirectory("fysio").FullName;
	protected Player P;

	protected PlayerTest()
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Data);
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
	}

	/// <summary>A new start of the app on the same data folder.</summary>
	protected Player Start(string lang = "en_US.UTF-8", int width = 1080, int height = 1920)
	{
		Environment.SetEnvironmentVariable("LANG", lang);
		return P = new Player(width, height);
	}

	/// <summary>Runs the commands, fails on a command's complaint, and returns the screen.</summary>
	protected string Do(params string[] commands)
	{
		foreach (var c in commands) Assert.Equal("", P.Run(c));
		Assert.Empty(Engine.errors);
		return P.Show();
	}

	/// <summary>An object of the scene, active or not.</summary>
	protected GameObject Find(string name)
	{
		foreach (var root in Engine.Roots)
		{
			var found = Find(root.transform, name);
			if (found != null) return found.gameObject;
		}
		return null;
	}

	static Transform Find(Transform t, string name)
	{
		if (t.name == name) return t;
		for (int i = 0; i < t.childCount; i++)
		{
			var found = Find(t.GetChild(i), name);
			if (found != null) return found;
		}
		return null;
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		Directory.Delete(Data, true);
	}
}
