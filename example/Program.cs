using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game as the engine would: sets the data folder and the card-key server's address, loads
/// scene 0 and runs the frame loop on commands typed on standard input, until their end or Application.Quit.
/// Settings: --data FOLDER (default ./save), --kami ADDRESS (default http://127.0.0.1:8765/).
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        string data = Setting(args, "--data", "save");
        Directory.CreateDirectory(data);
        Scenes.Register(Path.GetFullPath(data), Setting(args, "--kami", "http://127.0.0.1:8765/"));
        Frame_Loop.Load_Scene(0);
        string line;
        while (!Application.Quit_Asked && (line = Console.ReadLine()) != null)
        {
            Console.Write(Commands.Run(line));
        }
    }

    static string Setting(string[] args, string name, string fallback)
    {
        int index = Array.IndexOf(args, name);
        return index >= 0 && index + 1 < args.Length ? args[index + 1] : fallback;
    }
}
