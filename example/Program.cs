// The host's part: starts the game at scene 0 and plays it from the console, one command a line;
// after each, the lines the engine logged and the screen of the last frame.
using System;
using StandIn;
using UnityEngine;

int width = 1680, height = 1050;
string prefs = "PlayerPrefs.txt";
for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--screen") { var size = args[i + 1].Split('x'); width = int.Parse(size[0]); height = int.Parse(size[1]); }
    else if (args[i] == "--prefs") prefs = args[i + 1];
}

Play.Start(width, height, prefs);
Print();
string line;
while (!Host.Quit && (line = Console.ReadLine()) != null)
{
    if (line.Trim() == "show")
        foreach (var entry in Host.Objects()) Console.WriteLine("  " + entry);
    else if (Play.Run(line)) Print();
    else if (line.Trim().Length > 0) Console.WriteLine(Play.Help);
}

static void Print()
{
    foreach (var entry in Host.Log()) Console.WriteLine("> " + entry);
    Console.WriteLine($"--- {Application.loadedLevelName}  t={Time.time:0.00}s  {Screen.width}x{Screen.height} ---");
    foreach (var entry in Host.Screen()) Console.WriteLine("  " + entry);
}
