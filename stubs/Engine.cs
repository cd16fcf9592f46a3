// Stand-in for the engine's player loop. The start registers its scenes here and runs the frames:
// a scene's components get Awake when it loads, Start once before their first Update, then one
// Update a frame; coroutines wait on game time, which stands still while Time.timeScale is 0;
// Application.LoadLevel swaps the scene at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public IEnumerator Body;
            public double ResumeAt;
            public long Frame;
        }

        internal class Tween
        {
            public Transform Target;
            public Vector3 From, To;
            public float Duration;
            public double Elapsed;
        }

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Component> components = new List<Component>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Tween> tweens = new List<Tween>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static string pendingLoad;
        static long frame;

        /// <summary>Seconds of game time since the program started.</summary>
        public static double GameTime { get; private set; }

        /// <summary>True while a coroutine or a tween is still running.</summary>
        public static bool IsWaiting { get { return routines.Count > 0 || tweens.Count > 0; } }

        /// <summary>A fresh program: no scene, no game time, time scale and volume 1, no stored prefs.</summary>
        public static void Reset()
        {
            Drop();
            scenes.Clear();
            pendingLoad = null;
            GameTime = 0;
            frame = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            PlayerPrefs.Clear();
        }

        /// <summary>Names a scene that LoadLevel can open; build makes its objects and wires them.</summary>
        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>Drops the running scene and loads the named one; false when it is not registered.</summary>
        public static bool LoadScene(string name)
        {
            if (!scenes.ContainsKey(name))
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return false;
            }
            Drop();
            scenes[name]();
            foreach (Component component in components.ToArray())
            {
                Send(component, "Awake");
            }
            return true;
        }

        /// <summary>One frame of the given length in seconds, scaled by Time.timeScale.</summary>
        public static void Frame(float length)
        {
            frame++;
            GameTime += length * Time.timeScale;
            foreach (Component component in components.ToArray())
            {
                if (started.Add(component))
                {
                    Send(component, "Start");
                }
            }
            foreach (Component component in components.ToArray())
            {
                Send(component, "Update");
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.Frame < frame && routine.ResumeAt <= GameTime && routines.Remove(routine))
                {
                    Step(routine);
                }
            }
            foreach (Tween tween in tweens.ToArray())
            {
                tween.Elapsed += length * Time.timeScale;
                float done = tween.Duration > 0 ? (float)Math.Min(1.0, tween.Elapsed / tween.Duration) : 1f;
                tween.Target.position = new Vector3(
                    tween.From.x + (tween.To.x - tween.From.x) * done,
                    tween.From.y + (tween.To.y - tween.From.y) * done,
                    tween.From.z + (tween.To.z - tween.From.z) * done);
                if (done >= 1f)
                {
                    tweens.Remove(tween);
                }
            }
            if (pendingLoad != null)
            {
                string name = pendingLoad;
                pendingLoad = null;
                LoadScene(name);
            }
        }

        internal static void RequestLoad(string name)
        {
            pendingLoad = name;
        }

        internal static void Added(Component component)
        {
            components.Add(component);
        }

        internal static void AddTween(Tween tween)
        {
            tweens.Add(tween);
        }

        internal static void Run(IEnumerator body)
        {
            Step(new Routine { Body = body });
        }

        /// <summary>Calls a message method found by name, private or public; an exception is logged.</summary>
        internal static void Send(Component component, string methodName)
        {
            MethodInfo method;
            if (!messages.TryGetValue((component.GetType(), methodName), out method))
            {
                method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                messages[(component.GetType(), methodName)] = method;
            }
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }

        static void Step(Routine routine)
        {
            try
            {
                if (!routine.Body.MoveNext())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.Log(e);
                return;
            }
            WaitForSeconds wait = routine.Body.Current as WaitForSeconds;
            routine.ResumeAt = GameTime + (wait != null ? wait.seconds : 0);
            routine.Frame = frame;
            routines.Add(routine);
        }

        static void Drop()
        {
            components.Clear();
            started.Clear();
            routines.Clear();
            tweens.Clear();
        }
    }
}
