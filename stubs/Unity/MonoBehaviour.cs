// Stand-in for UnityEngine.MonoBehaviour and Coroutine: the frame loop in EngineHost calls Start,
// Update and OnGUI by name, private ones too, and runs what Invoke and StartCoroutine leave with it.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool started;

        // Calls the parameterless method of that name once that much game time has passed.
        public void Invoke(string methodName, float time) => EngineHost.invokes.Add((this, methodName, EngineHost.now + (long)Math.Round(time * 1000)));

        public bool IsInvoking(string methodName) => EngineHost.invokes.Exists(i => i.behaviour == this && i.method == methodName);

        public void CancelInvoke() => EngineHost.invokes.RemoveAll(i => i.behaviour == this);

        // Runs the routine to its first yield now, then a step a frame; a yielded WWW holds it until done.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (EngineHost.Step(routine)) EngineHost.routines.Add(routine);
            return new Coroutine();
        }

        // As in Unity, an exception is logged and the frame goes on.
        internal void Call(string method)
        {
            MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try { found?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null); }
            catch (Exception e) { Console.Error.WriteLine(e); }
        }
    }

    public class Coroutine
    {
    }
}
