// Not Unity's: the host side of the engine stand-in. The example and the tests clear the scene, run
// frames of fixed game time, touch the screen and press keys through it. The engine's state is
// static, as Unity's is.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class EngineHost
    {
        public const int FrameMilliseconds = 100;

        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<(MonoBehaviour behaviour, string method, long due)> invokes = new List<(MonoBehaviour, string, long)>();
        internal static readonly List<IEnumerator> routines = new List<IEnumerator>();
        internal static readonly List<string> screenshots = new List<string>();
        internal static readonly List<(Rect rect, Texture texture)> buttons = new List<(Rect, Texture)>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static (float x, float y)? touch;
        // Game time in milliseconds.
        internal static long now;

        static readonly byte[] blankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=");

        public static bool HasQuit { get; internal set; }
        public static bool Pending => invokes.Count > 0 || routines.Count > 0 || screenshots.Count > 0;
        // The buttons the last frame drew, in order.
        public static IReadOnlyList<(Rect rect, Texture texture)> Buttons => buttons;

        // An empty scene at game time 0, with that folder as persistentDataPath.
        public static void Reset(string persistentDataPath)
        {
            GameObject.all.Clear();
            behaviours.Clear();
            invokes.Clear();
            routines.Clear();
            screenshots.Clear();
            buttons.Clear();
            keys.Clear();
            touch = null;
            now = 0;
            HasQuit = false;
            Application.persistentDataPath = Directory.CreateDirectory(persistentDataPath).FullName;
            PlayerPrefs.Reset();
        }

        // A touch at a GUI point (origin top left) in the next frame.
        public static void Touch(float x, float y) => touch = (x, y);

        // A key that goes down in the next frame.
        public static void Press(KeyCode key) => keys.Add(key);

        public static void Frame()
        {
            now += FrameMilliseconds;
            foreach (MonoBehaviour behaviour in Live().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in Live()) behaviour.Call("Update");
            // An earlier call in this frame may have cancelled a later one.
            foreach (var due in invokes.Where(i => i.due <= now).OrderBy(i => i.due).ToList())
                if (invokes.Remove(due)) due.behaviour.Call(due.method);
            foreach (IEnumerator routine in routines.ToList())
                if (!(routine.Current is WWW www && !www.isDone) && !Step(routine)) routines.Remove(routine);
            buttons.Clear();
            foreach (MonoBehaviour behaviour in Live()) behaviour.Call("OnGUI");
            foreach (string name in screenshots) File.WriteAllBytes(Path.Combine(Application.persistentDataPath, name), blankPng);
            screenshots.Clear();
            keys.Clear();
            touch = null;
        }

        // False when the routine has ended or thrown.
        internal static bool Step(IEnumerator routine)
        {
            try { return routine.MoveNext(); }
            catch (Exception e) { Console.Error.WriteLine(e); return false; }
        }

        static List<MonoBehaviour> Live() => behaviours.Where(b => b.gameObject.activeInHierarchy).ToList();
    }
}
