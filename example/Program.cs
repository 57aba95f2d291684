// Starts the app as the host would: builds the scene, runs a first frame, then plays the commands
// read from standard input, one a line (see README.md). Settings: UPLOAD_URL, PERSISTENT_DATA_PATH.
using System;
using System.IO;
using UnityEngine;

EngineHost.Reset(Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.GetFullPath("persistent"));
Scene.Build(Environment.GetEnvironmentVariable("UPLOAD_URL") ?? "http://127.0.0.1:5080/");
EngineHost.Frame();
Console.WriteLine(Commands.Status());
string line;
while (!EngineHost.HasQuit && (line = Console.ReadLine()) != null)
{
    try { Console.WriteLine(Commands.Run(line)); }
    catch (Exception e) { Console.WriteLine("error: " + e.Message); }
}
// At the end of input the app runs until it quits or nothing is pending.
while (!EngineHost.HasQuit && EngineHost.Pending) EngineHost.Frame();
PlayerPrefs.Save();
Console.WriteLine(EngineHost.HasQuit ? "the app quit" : "nothing pending: the example ends");
