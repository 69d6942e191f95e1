using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The shared test helper: each test plays in a fresh folder (the game keeps its settings file and
/// saves in the working directory) on a fresh engine, with Steam off unless the test turns it on.
/// </summary>
public static class Game
{
    public static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Directory.SetCurrentDirectory(folder);
        Environment.SetEnvironmentVariable("STEAM_STANDIN", null);
        Engine.Reset();
        return folder;
    }

    /// <summary>A fresh folder, then the program's own start, up to the disclaimer.</summary>
    public static void Start()
    {
        NewFolder();
        Host.Boot();
    }
}
