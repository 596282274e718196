// The start: does the engine's part for this game. It registers the scene and prefab builders, loads
// Loading, runs frames and takes one typed command a line from standard input (see README).
using System;
using UnityEngine;

public static class Program
{
    public static int Main()
    {
        Boot();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length > 0) Console.Write(Commands.Run(line));
        }
        PlayerPrefs.Save();
        return 0;
    }

    /// <summary>Registers the builders with the settings, loads Loading and runs until the main menu is up.</summary>
    public static void Boot()
    {
        Scenes.Setup();
        Engine.Start(GameConst.SCENE.Loading.ToString());
        Engine.Run(2);
    }
}
