// The host's part (not Unity): starts the game on the engine stand-in, loads scene 0 and feeds it the
// commands typed on standard input, one a line (see README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Arguments are read as flag and value pairs: "--prefs file" and "--platform name"; unknown
    /// flags are skipped, and a final argument with no value after it is ignored because the loop
    /// needs i + 1. One frame runs after scene 0 loads, so Awake, Start and the first OnGUI happen
    /// before any command is read. The loop ends at the end of input or once the quit command sets
    /// Quitting.
    /// </summary>
    static int Main(string[] args)
    {
        string prefs = "playerprefs.txt";
        RuntimePlatform platform = RuntimePlatform.Android;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--prefs")
            {
                prefs = args[i + 1];
            }
            else if (args[i] == "--platform")
            {
                platform = Enum.Parse<RuntimePlatform>(args[i + 1]);
            }
        }
        Engine.Reset(prefs, platform);
        Scenes.Register();
        Engine.Load(0);
        Engine.Frame();
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            Command(line.Trim());
        }
        return 0;
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same on every machine locale.
    /// </summary>
    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Each input command queues its input and then runs exactly one frame, so the input takes
    /// effect at once. "wait" runs whole frames for the given seconds instead.
    /// </summary>
    static void Command(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (word.Length == 0 ? "" : word[0])
        {
            case "":
                break;
            case "wait":
                Engine.Run(Number(word[1]));
                break;
            case "click":
                Engine.Click(Number(word[1]), Number(word[2]));
                Engine.Frame();
                break;
            case "mouse":
                Engine.Mouse(Number(word[1]), Number(word[2]));
                Engine.Frame();
                break;
            case "key":
                Engine.Key(Enum.Parse<KeyCode>(word[1]));
                Engine.Frame();
                break;
            case "touch":
                Engine.Touch(Number(word[1]), Number(word[2]), int.Parse(word[3]));
                Engine.Frame();
                break;
            case "look":
                Camera head = Head();
                if (head == null)
                {
                    Console.WriteLine("no dual rig (RCamera) in the scene");
                }
                else
                {
                    Engine.Look(head, Number(word[1]), Number(word[2]));
                }
                // The frame runs even when there is no rig, so "look" always advances one frame.
                Engine.Frame();
                break;
            case "call":
                // The object name is everything between "call " (5 characters) and the last space,
                // so a name may contain spaces. For example, "call Level Completion trigger Foo"
                // gives the name "Level Completion trigger" and the method "Foo".
                Call(line.Substring(5, line.LastIndexOf(' ') - 5), word[word.Length - 1]);
                break;
            case "gui":
                Engine.LastScreen.ForEach(Console.WriteLine);
                break;
            case "objects":
                // Positions are projected through the main camera, or through the headset camera
                // when no camera is tagged main. Objects behind the camera are listed without
                // coordinates.
                Camera view = Camera.main ?? Head();
                foreach (GameObject o in Engine.SceneObjects())
                {
                    Vector2? p = Engine.ScreenPoint(o.transform.position, view);
                    Console.WriteLine(o.name + " [" + o.tag + "]" + (p.HasValue ? FormattableString.Invariant($" {p.Value.x:0} {p.Value.y:0}") : ""));
                }
                break;
            case "prefs":
                Engine.Prefs().ToList().ForEach(Console.WriteLine);
                break;
            case "quit":
                Engine.Quitting = true;
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    // The dual rig's headset camera, or null while the dual rig is not active.
    static Camera Head()
    {
        return GameObject.Find("RCamera")?.GetComponent<Camera>();
    }

    // The host calling a public method of the object's components, as a UI button does.
    static void Call(string name, string method)
    {
        GameObject target = GameObject.Find(name);
        // Only components on the found object itself qualify, not components on its children, and
        // the first one with a public method of that name wins. When Find gives null, part is null
        // too and the message is printed.
        MonoBehaviour part = target?.GetComponentsInChildren<MonoBehaviour>().FirstOrDefault(b => b.gameObject == target && b.GetType().GetMethod(method) != null);
        if (part == null)
        {
            Console.WriteLine("no public " + method + " on an active object " + name);
            return;
        }
        // The method is invoked with no arguments, so it must take no parameters.
        part.GetType().GetMethod(method).Invoke(part, null);
    }
}
