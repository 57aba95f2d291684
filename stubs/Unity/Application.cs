// Stand-in for UnityEngine's Application, SystemInfo and PlayerPrefs. The renderer is not rebuilt:
// a screenshot is a blank placeholder PNG. PlayerPrefs live in a file in persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class Application
    {
        // The folder the host gives to EngineHost.Reset.
        public static string persistentDataPath { get; internal set; }

        // Written into persistentDataPath at the end of the frame.
        public static void CaptureScreenshot(string filename) => EngineHost.screenshots.Add(filename);

        public static void Quit()
        {
            PlayerPrefs.Save();
            EngineHost.HasQuit = true;
        }
    }

    // Read from this machine.
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
        public static string deviceModel => Environment.MachineName;
        public static string operatingSystem => RuntimeInformation.OSDescription;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, int> Values => values ??= File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => Values[key] = value;

        public static void Save()
        {
            if (values != null) File.WriteAllLines(FilePath, values.Select(p => p.Key + "=" + p.Value));
        }

        // Host side: a new run reads the file again.
        internal static void Reset() => values = null;
    }
}
