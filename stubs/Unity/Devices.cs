// Stand-in for the device side of UnityEngine: Camera, Screen, GUI, Input, KeyCode, AudioSource and
// Debug. Nothing is drawn or heard: GUI notes each button for the host, the touch and the keys come
// from the host, and an AudioSource only keeps whether it is playing.
using System;
using System.Linq;

namespace UnityEngine
{
    // A perspective camera looking along +z from its position.
    public class Camera : Component
    {
        const float fieldOfView = 60;

        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public float nearClipPlane { get; } = 0.3f;

        // Screen x and y in pixels from the bottom left; z is the distance from the camera.
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            float halfHeight = point.z * MathF.Tan(fieldOfView * MathF.PI / 360), halfWidth = halfHeight * Screen.width / Screen.height;
            return transform.position + new Vector3((point.x / Screen.width * 2 - 1) * halfWidth, (point.y / Screen.height * 2 - 1) * halfHeight, point.z);
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public static class GUI
    {
        public static Color backgroundColor { get; set; }

        // True when this frame's touch lies in the rect and no earlier button took it.
        public static bool Button(Rect position, Texture image)
        {
            EngineHost.buttons.Add((position, image));
            if (EngineHost.touch is not (float x, float y) || !position.Contains(x, y)) return false;
            EngineHost.touch = null;
            return true;
        }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => EngineHost.keys.Contains(key);
    }

    public enum KeyCode
    {
        KeypadMinus,
        KeypadPlus
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
