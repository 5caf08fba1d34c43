using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Test helper: each test gets a fresh engine with its own empty prefs file, the game's static fields as
// they are at start, and the Player's scenes; the printed events are captured.
sealed class Game
{
    static readonly Dictionary<FieldInfo, object> statics = Snapshot();
    readonly StringWriter events = new StringWriter();
    public readonly string PrefsFile = Path.Combine(Directory.CreateTempSubdirectory().FullName, "playerprefs.txt");

    static Dictionary<FieldInfo, object> Snapshot()
    {
        Dictionary<FieldInfo, object> all = new Dictionary<FieldInfo, object>();
        foreach (Type type in typeof(tap).Assembly.GetTypes())
        {
            RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
            {
                all[field] = field.GetValue(null);
            }
        }
        return all;
    }

    // Loads the scene after setting the prefs, and runs its first frame.
    public Game(int scene = 0, RuntimePlatform platform = RuntimePlatform.Android, params (string key, object value)[] prefs)
    {
        foreach (KeyValuePair<FieldInfo, object> field in statics)
        {
            field.Key.SetValue(null, field.Value);
        }
        Engine.Out = events;
        Engine.Reset(PrefsFile, platform);
        foreach ((string key, object value) in prefs)
        {
            if (value is int number)
            {
                PlayerPrefs.SetInt(key, number);
            }
            else
            {
                PlayerPrefs.SetString(key, (string)value);
            }
        }
        Scenes.Register();
        Engine.Load(scene);
        Engine.Frame();
    }

    // The level as the menu leaves it: sound, music and ads on.
    public static Game Level(int mission, string dual = "False", RuntimePlatform platform = RuntimePlatform.Android, params (string, object)[] more)
    {
        return new Game(2, platform, new (string, object)[] { ("Mission", mission), ("DualMode", dual), ("SoundOn", "True"), ("MusicOn", "True"), ("AdsFree", "False") }.Concat(more).ToArray());
    }

    public string Events
    {
        get { return events.ToString(); }
    }

    public void Forget()
    {
        events.GetStringBuilder().Clear();
    }

    public static List<string> Drawn
    {
        get { return Engine.LastScreen; }
    }

    public static bool Shows(string part)
    {
        return Drawn.Any(l => l.Contains(part));
    }

    public static int Count(string part)
    {
        return Drawn.Count(l => l.Contains(part));
    }

    public static string Scene
    {
        get { return Application.loadedLevelName; }
    }

    public static void Wait(float seconds)
    {
        Engine.Run(seconds);
    }

    // Clicks the middle of the first drawn button of that style.
    public static void Press(string style)
    {
        string line = Drawn.First(l => l.StartsWith("button " + style + " "));
        float[] r = line.Split(' ').Skip(line.Split(' ').Length - 4).Select(float.Parse).ToArray();
        Engine.Click(r[0] + r[2] / 2, r[1] + r[3] / 2);
        Engine.Frame();
    }

    public static void Escape()
    {
        Engine.Key(KeyCode.Escape);
        Engine.Frame();
    }

    public static void Tap(GameObject target, int taps = 1)
    {
        Vector2 p = Engine.ScreenPoint(target.transform.position).Value;
        Engine.Touch(p.x, p.y, taps);
        Engine.Frame();
    }

    public static void Hover(GameObject target)
    {
        Vector2 p = Engine.ScreenPoint(target.transform.position).Value;
        Engine.Mouse(p.x, p.y);
        Engine.Frame();
    }

    public static bool Alive(GameObject o)
    {
        return Engine.SceneObjects().Contains(o);
    }

    // The active scene objects with that tag, those of the pack itself first.
    public static GameObject[] Tagged(string tag)
    {
        return Engine.SceneObjects().Where(o => o.tag == tag).OrderBy(o => o.transform.parent != null && o.transform.parent.tag == "cluster").ToArray();
    }

    // Puts the train at z on the track at once; the wagon rides 1.2 behind it.
    public static void Ride(float z)
    {
        GameObject.Find("loopingbahn_zug1").transform.position = new Vector3(0f, 0f, z);
        Engine.Frame();
    }

    // Runs frames until the finish has been graded, returning that frame's screen; tapping, with a tap
    // on the screen in each of those frames.
    public static List<string> Finish(int count, bool tapping = false)
    {
        tap.count = count;
        Ride(31f);
        for (int i = 0; i < 90 && tap.starter; i++)
        {
            if (tapping)
            {
                Engine.Click(1f, 1f);
            }
            Engine.Frame();
        }
        return Drawn;
    }
}
