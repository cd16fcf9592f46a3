// Stand-in for the engine's static services: Time, AudioListener, PlayerPrefs (kept in memory),
// Application, Random (seedable so a run repeats) and Debug (to standard error: the engine keeps
// its log apart from the screen).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static int GetInt(string key)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }

        public static string GetString(string key)
        {
            string value;
            return strings.TryGetValue(key, out value) ? value : "";
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void SetString(string key, string value)
        {
            strings[key] = value;
        }

        internal static void Clear()
        {
            ints.Clear();
            strings.Clear();
        }
    }

    public static class Application
    {
        /// <summary>Opens the named scene at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Engine.RequestLoad(name);
        }
    }

    public static class Random
    {
        static System.Random source = new System.Random();

        public static void InitState(int seed)
        {
            source = new System.Random(seed);
        }

        /// <summary>A whole number from min up to max, max left out.</summary>
        public static int Range(int min, int max)
        {
            return max > min ? source.Next(min, max) : min;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}
