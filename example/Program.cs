using System;
using UnityEngine;

/// <summary>
/// The start: a console host on the stand-in engine. It loads MainMenu and plays the player's
/// commands from standard input until the input ends or the game quits; then it saves the prefs.
/// The prefs file is the first argument, playerprefs.txt by default.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        PlayerPrefs.path = args.Length > 0 ? args[0] : "playerprefs.txt";
        Scenes.Install();
        Engine.LoadScene("MainMenu");
        Engine.Frame();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            Player.Do(line);
        }
        PlayerPrefs.Save();
        return 0;
    }
}
