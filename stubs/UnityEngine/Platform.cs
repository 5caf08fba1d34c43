// Stand-in of the Unity engine (not Unity's code): application, time, screen, input, preferences, audio
// and device calls. Host and device events are reported as lines through Engine.Report.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android,
        WindowsEditor
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; internal set; }
        public static int loadedLevel { get; internal set; }

        public static string loadedLevelName
        {
            get { return Engine.SceneName(loadedLevel); }
        }

        // The switch happens at the end of the frame.
        public static void LoadLevel(int index)
        {
            Engine.nextLevel = index;
        }

        public static void LoadLevel(string name)
        {
            LoadLevel(Engine.SceneIndex(name));
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation operation = new AsyncOperation { level = Engine.SceneIndex(name) };
            Engine.loads.Add(operation);
            return operation;
        }

        public static void OpenURL(string url)
        {
            // Only reports the address, where Unity opens it.
            Engine.Report("url: " + url);
        }

        public static void Quit()
        {
            Engine.Report("quit");
            Engine.Quitting = true;
        }
    }

    public class AsyncOperation
    {
        internal int level;
        public float progress;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1280 by 720 unless the host sets it, where Unity reports the real screen.
        /// </summary>
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public struct Touch
    {
        // Screen pixels, origin at the bottom left.
        public Vector2 position;
        public int tapCount;
    }

    public static class Input
    {
        public static Vector3 mousePosition
        {
            get { return new Vector3(Engine.mouse.x, Screen.height - Engine.mouse.y, 0f); }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.key == key;
        }

        // A touch of this frame is one with taps.
        public static int touchCount
        {
            get { return Engine.touch.tapCount > 0 ? 1 : 0; }
        }

        // With no touch this frame, an empty touch (no taps).
        public static Touch GetTouch(int index)
        {
            // The index is ignored, so any index gives this frame's touch, whereas Unity throws
            // for an index outside the current touches.
            return Engine.touch;
        }
    }

    // Strings and ints by key, written to the host's prefs file by Save and read back at the next start.
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
        internal static string path;

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(path, values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
        }

        internal static void Load(string file)
        {
            path = file;
            values.Clear();
            if (!File.Exists(file))
            {
                return;
            }
            foreach (string[] parts in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 3))
            {
                values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
            }
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Engine.Report("vibrate");
        }

        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
            Engine.Report("activity indicator: " + style);
        }

        public static void StartActivityIndicator()
        {
            Engine.Report("activity indicator: start");
        }
    }

    public static class Random
    {
        // The maximum is excluded.
        public static int Range(int min, int max)
        {
            return Engine.random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.log?.WriteLine(message);
        }

        /// <summary>
        /// Draws nothing, where Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public class AudioClip : Object
    {
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;

        public void Play()
        {
            Engine.Report("audio: Play " + gameObject.name + " " + (clip == null ? "-" : clip.name));
        }

        public void Stop()
        {
            Engine.Report("audio: Stop " + gameObject.name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            Engine.Report("audio: PlayOneShot " + gameObject.name + " " + (clip == null ? "-" : clip.name));
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            // volumeScale is ignored, unlike Unity, which scales the clip's loudness by it.
            PlayOneShot(clip);
        }
    }
}
