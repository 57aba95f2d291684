using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example's scene anew, with its own persistentDataPath, and plays it through
// the example's commands.
public abstract class SceneTest : IDisposable
{
    protected readonly string dataPath = Directory.CreateTempSubdirectory("scene").FullName;
    protected SaveData saveData;

    protected SceneTest() => Launch(NoServer);

    // A loopback port that nothing listens on.
    protected static string NoServer => "http://127.0.0.1:" + FreePort() + "/";

    protected string LogPath => Path.Combine(dataPath, SystemInfo.deviceUniqueIdentifier + ".csv");

    protected static bool MessageShown => GameObject.Find("Canvas").transform.Find("MSG").gameObject.activeSelf;

    protected void Launch(string uploadUrl)
    {
        EngineHost.Reset(dataPath);
        saveData = Scene.Build(uploadUrl);
        EngineHost.Frame();
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands) Commands.Run(command);
    }

    protected static Trafficscript1 Card(string name) => GameObject.Find(name).GetComponent<Trafficscript1>();

    protected static string[] Shown() => Scene.Cards.Where(c => Card(c).Object.activeSelf).ToArray();

    protected static string[] Playing() => UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().Where(a => a.isPlaying).Select(a => a.gameObject.name).ToArray();

    protected static string[] Buttons() => EngineHost.Buttons.Select(b => b.texture.name).ToArray();

    protected static void Tap(string button)
    {
        Rect rect = EngineHost.Buttons.First(b => b.texture.name == button).rect;
        Run(FormattableString.Invariant($"tap {rect.x + rect.width / 2} {rect.y + rect.height / 2}"));
    }

    // As the example does at the end of input, for at most 30 s.
    protected static void RunUntilIdle()
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!EngineHost.HasQuit && EngineHost.Pending && watch.Elapsed.TotalSeconds < 30) EngineHost.Frame();
    }

    protected static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose() => Directory.Delete(dataPath, true);
}
