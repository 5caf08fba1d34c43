// Stand-in of the Unity engine (not Unity's code, and not Unity API): the small runtime that the Player
// and the tests drive. It registers and loads scenes, runs fixed frames of 1/30 s (Awake, collisions,
// Start, Update, Invoke and coroutines, OnGUI, then destroys and scene switches at the end of the frame),
// queues input for the next frame and reports host and device events one a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame advances time by this fixed step times Time.timeScale, whereas Unity's frame
        /// time varies. For example, "wait 2" runs Math.Round(2 / (1/30)) = 60 frames.
        /// </summary>
        public const float FrameTime = 1f / 30f;

        // Host and device events, one a line.
        public static TextWriter Out = Console.Out;
        public static bool Quitting;
        // What the last repaint pass drew, one draw a line.
        public static List<string> LastScreen = new List<string>();

        class Timer
        {
            public float due;
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public GameObject doomed;
        }

        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static int? nextLevel;
        internal static System.Random random;
        internal static TextWriter log;

        internal static Vector2 mouse;
        internal static KeyCode key;
        internal static Touch touch;
        static KeyCode queuedKey;
        static Touch queuedTouch;
        static Vector2? click;
        static Vector2? queuedClick;
        static bool repaint;
        static List<string> drawing;

        // A fresh engine: no scenes, no objects, time 0, the preferences read from prefsFile and the
        // player log (player.log) beside it.
        public static void Reset(string prefsFile, RuntimePlatform platform)
        {
            scenes.Clear();
            objects.Clear();
            loads.Clear();
            timers.Clear();
            doomed.Clear();
            touching.Clear();
            nextLevel = null;
            Quitting = false;
            LastScreen = new List<string>();
            random = new System.Random(1);
            mouse = new Vector2();
            queuedKey = KeyCode.None;
            queuedTouch = new Touch();
            queuedClick = null;
            Time.timeScale = 1f;
            Time.time = 0f;
            AudioListener.volume = 1f;
            Application.platform = platform;
            PlayerPrefs.Load(prefsFile);
            log?.Dispose();
            log = new StreamWriter(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(prefsFile)), "player.log"), true) { AutoFlush = true };
        }

        // Build index = order of registration.
        public static void AddScene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        internal static int SceneIndex(string name)
        {
            int index = scenes.FindIndex(s => s.Key == name);
            if (index < 0)
            {
                throw new ArgumentException("Scene '" + name + "' is not in the build");
            }
            return index;
        }

        internal static string SceneName(int index)
        {
            return scenes[index].Key;
        }

        // Every scene object goes, static fields stay; the new scene is built, then awoken.
        public static void Load(int index)
        {
            foreach (GameObject o in objects)
            {
                // Objects are only flagged as destroyed. No OnDisable or OnDestroy is sent, unlike
                // Unity when a scene unloads.
                o.destroyed = true;
            }
            objects.Clear();
            timers.Clear();
            loads.Clear();
            touching.Clear();
            Application.loadedLevel = index;
            Report("scene: " + scenes[index].Key);
            scenes[index].Value();
            AwakeNew(null);
        }

        // Keeps the object and its children out of the scene: not updated, not found, kept across loads.
        public static void MakePrefab(GameObject root)
        {
            objects.RemoveAll(o => Within(o, root));
        }

        public static void Drive(Animation animation, Vector3 velocity)
        {
            animation.velocity = velocity;
        }

        public static void Report(string line)
        {
            Out.WriteLine(line);
        }

        // Input for the next frame; points are GUI pixels with the origin at the top left.
        public static void Key(KeyCode k)
        {
            queuedKey = k;
        }

        public static void Touch(float x, float y, int taps)
        {
            queuedTouch = new Touch { position = new Vector2(x, Screen.height - y), tapCount = taps };
        }

        public static void Mouse(float x, float y)
        {
            mouse = new Vector2(x, y);
        }

        public static void Click(float x, float y)
        {
            Mouse(x, y);
            queuedClick = mouse;
        }

        public static IEnumerable<string> Prefs()
        {
            return PlayerPrefs.values.Select(p => p.Key + " = " + p.Value);
        }

        public static IEnumerable<GameObject> SceneObjects()
        {
            return objects.Where(o => o.activeInHierarchy).ToList();
        }

        // Where the camera (the main camera unless given) shows a point looking straight ahead, in GUI
        // pixels; null behind the camera or with no camera.
        public static Vector2? ScreenPoint(Vector3 world, Camera camera = null)
        {
            camera = camera ?? Camera.main;
            if (camera == null)
            {
                return null;
            }
            Vector3 d = world - camera.transform.position;
            if (d.z <= 0f)
            {
                return null;
            }
            float x = (d.x / (d.z * Camera.HalfWidth) + 1f) / 2f * Screen.width;
            float y = (d.y / (d.z * Camera.HalfHeight) + 1f) / 2f * Screen.height;
            return new Vector2(x, Screen.height - y);
        }

        // Turns the camera as a headset's head turn does: the centre of its view points where the GUI point
        // x y of its straight-ahead view points, until the next Look.
        public static void Look(Camera camera, float x, float y)
        {
            camera.aim = camera.Straight(new Vector3(x / Screen.width, 1f - y / Screen.height, 0f)) - new Vector3(0f, 0f, 1f);
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameTime) && !Quitting; i++)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            key = queuedKey;
            touch = queuedTouch;
            click = queuedClick;
            queuedKey = KeyCode.None;
            queuedTouch = new Touch();
            queuedClick = null;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;

            AwakeNew(null);
            Collide();
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour b in live.Where(b => !b.started))
            {
                if (Runs(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in live.Where(b => b.started))
            {
                if (Runs(b))
                {
                    Send(b, "Update");
                }
            }
            RunTimers();
            Gui();
            EndOfFrame();
        }

        static List<MonoBehaviour> Live()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        static bool Runs(MonoBehaviour b)
        {
            return b.enabled && b.gameObject.activeInHierarchy;
        }

        // Awake on every component of an active object that has not had it; root null means the scene.
        internal static void AwakeNew(GameObject root)
        {
            foreach (MonoBehaviour b in Live().Where(b => !b.awoken && b.gameObject.activeInHierarchy && (root == null || Within(b.gameObject, root))))
            {
                b.awoken = true;
                Send(b, "Awake");
            }
        }

        static bool Within(GameObject o, GameObject root)
        {
            for (Transform t = o.transform; t != null; t = t.parent)
            {
                if (t.gameObject == root)
                {
                    return true;
                }
            }
            return false;
        }

        internal static List<Collider> Colliders()
        {
            return SceneObjects().Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
        }

        // Moves the ride, then sends OnCollisionEnter for every pair of spheres that started to overlap.
        static void Collide()
        {
            foreach (Animation a in SceneObjects().Select(o => o.GetComponent<Animation>()).Where(a => a != null && a.enabled))
            {
                a.transform.position = a.transform.position + a.velocity * Time.deltaTime;
            }
            List<Collider> colliders = Colliders();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    Vector3 d = a.transform.position - b.transform.position;
                    float reach = a.radius + b.radius;
                    // Every pair of sphere colliders is tested by the distance between their
                    // centres, and unlike Unity no Rigidbody is needed for OnCollisionEnter. For
                    // example, two radii of 0.4 touch once the centres are less than 0.8 apart.
                    if (d.Dot(d) < reach * reach)
                    {
                        now.Add((a, b));
                        if (!touching.Contains((a, b)))
                        {
                            Tell(a.gameObject, b.gameObject);
                            Tell(b.gameObject, a.gameObject);
                        }
                    }
                }
            }
            touching = now;
        }

        static void Tell(GameObject to, GameObject other)
        {
            foreach (MonoBehaviour b in to.components.OfType<MonoBehaviour>().ToList())
            {
                // Only OnCollisionEnter is sent here, never OnCollisionStay or OnCollisionExit as
                // in Unity. A pair that separates and later overlaps again gets OnCollisionEnter a
                // second time.
                Send(b, "OnCollisionEnter", new Collision { gameObject = other });
            }
        }

        static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, name)] = method;
            }
            return method;
        }

        internal static object Call(MonoBehaviour b, string name, params object[] args)
        {
            MethodInfo method = Method(b.GetType(), name);
            return method == null ? null : method.Invoke(b, args.Length == 0 ? null : args);
        }

        // A script's message; an exception it throws is reported and the frame goes on.
        static void Send(MonoBehaviour b, string name, params object[] args)
        {
            try
            {
                Call(b, name, args);
            }
            catch (TargetInvocationException e)
            {
                Report("exception: " + b.GetType().Name + "." + name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        internal static void Schedule(MonoBehaviour owner, float delay, string method)
        {
            timers.Add(new Timer { due = Time.time + delay, owner = owner, method = method });
        }

        internal static bool Scheduled(MonoBehaviour owner, string method)
        {
            return timers.Any(t => t.owner == owner && t.method == method);
        }

        internal static void Destroy(GameObject target, float delay)
        {
            if (delay <= 0f)
            {
                doomed.Add(target);
            }
            else
            {
                timers.Add(new Timer { due = Time.time + delay, doomed = target });
            }
        }

        // Runs a coroutine to its next yield: WaitForSeconds waits in scaled time, anything else a frame.
        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                float delay = routine.Current is WaitForSeconds wait ? wait.seconds : 0f;
                timers.Add(new Timer { due = Time.time + delay, owner = owner, routine = routine });
            }
        }

        static void RunTimers()
        {
            foreach (Timer t in timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToList())
            {
                timers.Remove(t);
                if (t.doomed != null)
                {
                    doomed.Add(t.doomed);
                }
                else if (t.owner.gameObject.destroyed)
                {
                }
                else if (t.routine == null)
                {
                    Send(t.owner, t.method);
                }
                else if (t.owner.gameObject.activeInHierarchy)
                {
                    try
                    {
                        Step(t.owner, t.routine);
                    }
                    catch (Exception e)
                    {
                        Report("exception: " + t.owner.GetType().Name + " coroutine: " + e.GetType().Name + ": " + e.Message);
                    }
                }
            }
        }

        // A pass for a pending click, in which the first button that holds it returns true, then a
        // repaint pass that records every draw.
        static void Gui()
        {
            // Unity calls OnGUI for a layout pass and for every event; this stub has no layout
            // pass, only a click pass when a click is pending, then one repaint pass per frame.
            List<MonoBehaviour> live = Live().Where(b => b.started && Runs(b)).ToList();
            if (click.HasValue)
            {
                repaint = false;
                foreach (MonoBehaviour b in live)
                {
                    Send(b, "OnGUI");
                }
            }
            repaint = true;
            drawing = new List<string>();
            foreach (MonoBehaviour b in live)
            {
                Send(b, "OnGUI");
            }
            LastScreen = drawing;
            repaint = false;
        }

        internal static void Draw(string line)
        {
            if (repaint)
            {
                drawing.Add(line);
            }
        }

        internal static bool Button(Rect position, string line)
        {
            Draw(line);
            if (repaint || !click.HasValue || !position.Contains(click.Value))
            {
                return false;
            }
            click = null;
            return true;
        }

        static void EndOfFrame()
        {
            key = KeyCode.None;
            touch = new Touch();
            click = null;
            foreach (GameObject o in doomed.Distinct().ToList())
            {
                o.transform.parent?.children.Remove(o.transform);
                foreach (GameObject gone in objects.Where(g => Within(g, o)).ToList())
                {
                    // As with a scene load, a destroyed object gets no OnDisable or OnDestroy,
                    // unlike Unity.
                    gone.destroyed = true;
                    objects.Remove(gone);
                }
            }
            doomed.Clear();
            foreach (AsyncOperation operation in loads.ToList())
            {
                // Progress grows by a fixed 0.3 per frame rather than with actual loading work as
                // in Unity. From 0 it reads 0.3, 0.6 and 0.9 over three frames, then at the fourth
                // end of frame it becomes 1 and the scene switches.
                if (operation.progress >= 0.9f)
                {
                    operation.progress = 1f;
                    nextLevel = operation.level;
                }
                else
                {
                    operation.progress += 0.3f;
                }
            }
            if (nextLevel.HasValue)
            {
                int index = nextLevel.Value;
                nextLevel = null;
                Load(index);
            }
        }

        // Instantiate's copy: the whole hierarchy, every component's fields (arrays copied), and
        // references to objects inside the hierarchy pointed at their copies.
        internal static GameObject Copy(GameObject original)
        {
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject root = CopyTree(original, null, map);
            foreach (KeyValuePair<object, object> pair in map.Where(p => p.Key is Component && !(p.Key is Transform)).ToList())
            {
                for (Type type = pair.Key.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    // Private fields are copied as well as public ones, unlike Unity's
                    // Instantiate, which copies only serialized fields. Fields declared by
                    // MonoBehaviour itself are skipped and keep the fresh component's values.
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (type == typeof(MonoBehaviour))
                        {
                            continue;
                        }
                        object value = field.GetValue(pair.Key);
                        if (value is Array array)
                        {
                            Array copy = (Array)array.Clone();
                            for (int i = 0; i < copy.Length; i++)
                            {
                                object element = copy.GetValue(i);
                                if (element != null && map.TryGetValue(element, out object mapped))
                                {
                                    copy.SetValue(mapped, i);
                                }
                            }
                            value = copy;
                        }
                        else if (value != null && map.TryGetValue(value, out object mapped))
                        {
                            value = mapped;
                        }
                        field.SetValue(pair.Value, value);
                    }
                }
            }
            return root;
        }

        static GameObject CopyTree(GameObject original, Transform parent, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
            copy.tag = original.tag;
            copy.activeSelf = original.activeSelf;
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component clone = (Component)Activator.CreateInstance(c.GetType());
                clone.gameObject = copy;
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in original.transform.children)
            {
                CopyTree(child.gameObject, copy.transform, map);
            }
            return copy;
        }
    }
}
