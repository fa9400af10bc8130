// Stand-in for the Unity engine (not Unity itself): static services (Time, PlayerPrefs, Resources, Application, Screen, Debug), attributes and WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using UnityEngine.Host;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
        public static float time { get; internal set; }
    }

    // kept in memory; Save writes them to one file in the user's data folder (Engine.PlayerPrefsFile),
    // which the host reads back at start (Engine.LoadPlayerPrefs), as Unity keeps them on the device
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> entries = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => entries.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => entries[key] = value;
        public static string GetString(string key) => GetString(key, "");

        public static string GetString(string key, string defaultValue)
        {
            return entries.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value) => entries[key] = value;
        public static bool HasKey(string key) => entries.ContainsKey(key);
        public static void DeleteKey(string key) => entries.Remove(key);
        public static void DeleteAll() => entries.Clear();

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Engine.PlayerPrefsFile));
            File.WriteAllText(Engine.PlayerPrefsFile, JsonSerializer.Serialize(entries));
        }

        internal static void Load()
        {
            if (!File.Exists(Engine.PlayerPrefsFile))
            {
                return;
            }
            foreach (KeyValuePair<string, JsonElement> entry in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(Engine.PlayerPrefsFile)))
            {
                entries[entry.Key] = entry.Value.ValueKind == JsonValueKind.Number ? entry.Value.GetInt32() : entry.Value.GetString();
            }
        }
    }

    public static class Resources
    {
        public static Object Load(string path) => Engine.LoadResource(path);

        public static T Load<T>(string path) where T : Object
        {
            return Engine.LoadResource(path) as T;
        }
    }

    public static class Application
    {
        public static string version => Engine.ApplicationVersion;
        public static void Quit() => Engine.QuitRequested = true;
        /// <summary>
        /// This only prints the address, where Unity opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) => Console.Out.WriteLine("OpenURL: " + url);
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Out.WriteLine(Describe(message));
        public static void LogWarning(object message) => Console.Out.WriteLine(Describe(message));
        public static void LogError(object message) => Record("ERROR: " + Describe(message));
        public static void LogException(Exception exception) => Record("EXCEPTION: " + exception.GetType().Name + ": " + exception.Message);

        internal static void Record(string line)
        {
            Console.Out.WriteLine(line);
            Engine.Errors.Add(line);
        }

        private static string Describe(object message) => message is null ? "Null" : message.ToString();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header) => this.header = header;
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        public readonly float height;

        public SpaceAttribute() => height = 8f;
        public SpaceAttribute(float height) => this.height = height;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public readonly string tooltip;

        public TooltipAttribute(string tooltip) => this.tooltip = tooltip;
    }

    // the download runs on a thread, as Unity's does: until it is done, isDone is false and text is empty
    public class WWW : IDisposable
    {
        private readonly Task<string> download;

        public WWW(string url) => download = Task.Run(() => url.StartsWith("file://", StringComparison.Ordinal)
            ? File.ReadAllText(url.Substring("file://".Length), Encoding.UTF8)
            : "");

        public string text => download.IsCompleted ? download.GetAwaiter().GetResult() : "";

        /// <summary>
        /// This is always null, where Unity puts the failure message here when a download fails.
        /// </summary>
        public string error => null;
        public bool isDone => download.IsCompleted;

        public void Dispose()
        {
        }
    }
}
