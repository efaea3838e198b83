// Stand-in for Unity 4's screen, touch input, time, GUI, GUITexture, sound, renderer, PlayerPrefs,
// Application, SystemInfo and Debug, on an Android device. Nothing is drawn or heard: a sound
// prints its clip's name, and an address to open is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    // Set by the host before a scene is built.
    public static class Screen
    {
        public static int width, height;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        // In pixels, from the bottom-left corner.
        public Vector2 position;
    }

    // Set by the host each frame.
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
    }

    public static class Time
    {
        public static float deltaTime, time;
        public static float timeScale = 1;
    }

    public static class GUI
    {
        // True in a frame where a touch ends inside the rect, whose y counts down from the top.
        public static bool Button(Rect position, string text)
        {
            return Input.touches.Any(t => t.phase == TouchPhase.Ended
                && position.Contains(new Vector2(t.position.x, Screen.height - t.position.y)));
        }
    }

    public class GUITexture : Component
    {
        public Rect pixelInset;

        // True when the point lies in pixelInset, placed at the screen fraction of localPosition.
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 place = transform.localPosition;
            Rect area = new Rect(place.x * Screen.width + pixelInset.x, place.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
            return area.Contains(new Vector2(screenPosition.x, screenPosition.y));
        }
    }

    public class Texture : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine(clip == null ? "PlayOneShot was called with a null AudioClip." : "[sound] " + clip.name);
        }
    }

    public class Material
    {
        public Texture mainTexture;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    // Kept in PlayerPrefs.txt in the working directory, one key=value a line: read at first use and
    // written on each change, so they last from one run to the next.
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                    prefs = File.Exists(path)
                        ? File.ReadAllLines(path).Where(l => l.Contains('=')).ToDictionary(l => l.Remove(l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1))
                        : new Dictionary<string, string>();
                return prefs;
            }
        }

        static string Get(string key)
        {
            string value;
            Prefs.TryGetValue(key, out value);
            return value;
        }

        static void Set(string key, string value)
        {
            if (value == null)
                Prefs.Remove(key);
            else
                Prefs[key] = value;
            Save();
        }

        static void Save()
        {
            File.WriteAllLines(path, Prefs.Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key)
        {
            int value;
            int.TryParse(Get(key), out value);
            return value;
        }

        public static float GetFloat(string key)
        {
            float value;
            float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString()); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void DeleteKey(string key) { Set(key, null); }

        public static void DeleteAll()
        {
            Prefs.Clear();
            Save();
        }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, IPhonePlayer, Android }

    public static class Application
    {
        public static string loadedLevelName;
        public static RuntimePlatform platform = RuntimePlatform.Android;

        // Takes effect at the end of the frame.
        public static void LoadLevel(string name)
        {
            Engine.levelToLoad = name;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[browser] " + url);
        }
    }

    public static class SystemInfo
    {
        public static string operatingSystem = "Android OS 4.4.2 / API-19";
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
