// Stand-in for the Unity engine: logging, application, screen, input, settings, PlayerPrefs (a file in the
// data folder that survives a restart), Resources (read from src/Resources), scenes and WWW (real HTTP).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.Out.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
        public static void LogException(Exception e) => Console.Error.WriteLine(e);
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public static class Application
    {
        public static string persistentDataPath => Engine.DataPath;
        public static string loadedLevelName => Engine.activeScene;
        /// <summary>
        /// This stub only logs the address, while Unity opens it in the system browser or handler.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        public static void Quit() { Debug.Log("Application.Quit"); PlayerPrefs.Save(); Engine.QuitRequested = true; }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed in this stub, while Unity reports the size of the real window
        /// or display.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    public enum KeyCode { None, Escape, Return, Space, Menu }

    public static class Input
    {
        static readonly List<KeyValuePair<KeyCode, int>> presses = new List<KeyValuePair<KeyCode, int>>();
        /// <summary>The device tilt; the host and tests set it.</summary>
        public static Vector3 acceleration { get; set; }
        /// <summary>Presses a key in the next frame and releases it in the one after.</summary>
        public static void Press(KeyCode key) => presses.Add(new KeyValuePair<KeyCode, int>(key, Time.frameCount + 1));
        public static bool GetKeyUp(KeyCode key) => presses.Any(p => p.Key == key && p.Value + 1 == Time.frameCount);
        internal static void Reset() { presses.Clear(); acceleration = Vector3.zero; }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + Path.GetFullPath(Engine.DataPath)))).ToLowerInvariant();
    }

    public static class QualitySettings
    {
        static int level = 3;
        /// <summary>
        /// The level names and the starting level are fixed here, while Unity takes both from the
        /// project's quality settings.
        /// </summary>
        public static string[] names { get; } = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index) => level = Mathf.Clamp(index, 0, names.Length - 1);
        public static void IncreaseLevel(bool applyExpensiveChanges = false) => SetQualityLevel(level + 1);
        public static void DecreaseLevel(bool applyExpensiveChanges = false) => SetQualityLevel(level - 1);
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0, InversedLarge = 1, Small = 2, InversedSmall = 3 }

    public static class Handheld
    {
        /// <summary>
        /// The body is empty, so the style is dropped here, while Unity sets the indicator style
        /// used on Android.
        /// </summary>
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
    }

    public struct LayerMask
    {
        static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Player", "AIDriver", "Obstacle", "Traffic", "Ground", "Waypoint" };
        public int value;
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
        public static int NameToLayer(string name) => Array.IndexOf(layers, name);
    }

    /// <summary>Kept in prefs.json in the data folder; written on every change so a restart finds it.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;
        static string File => Path.Combine(Engine.DataPath, "prefs.json");

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values == null)
                    values = System.IO.File.Exists(File) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(System.IO.File.ReadAllText(File)) : new Dictionary<string, JsonElement>();
                return values;
            }
        }

        internal static void Reload() => values = null;
        static void Set(string key, object v) { Values[key] = JsonSerializer.SerializeToElement(v); Save(); }
        public static void SetInt(string key, int v) => Set(key, v);
        public static void SetString(string key, string v) => Set(key, v);
        public static int GetInt(string key, int d = 0) => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? (int)v.GetDouble() : d;
        public static string GetString(string key, string d = "") => Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : d;
        public static void Save()
        {
            Directory.CreateDirectory(Engine.DataPath);
            System.IO.File.WriteAllText(File, JsonSerializer.Serialize(Values));
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }
    public class Sprite : Object { }
    public class Material : Object { }
    public class AudioClip : Object { }

    public static class Resources
    {
        static readonly string[] textTypes = { ".xml", ".txt", ".json", ".bytes", ".csv" };

        /// <summary>Text files load as TextAsset, other files as a blank asset of the asked type named after the
        /// file, GameObjects from the prefab builders; what does not exist loads as null.</summary>
        public static Object Load(string path, Type type)
        {
            if (type == typeof(GameObject)) return Engine.Prefab(path);
            string dir = Path.Combine(Engine.ResourcesPath, Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null) return type == typeof(Object) ? Engine.Prefab(path) : null;
            return Asset(file, type);
        }

        static Object Asset(string file, Type type)
        {
            if (textTypes.Contains(Path.GetExtension(file)) && type.IsAssignableFrom(typeof(TextAsset)))
                return new TextAsset { name = Path.GetFileNameWithoutExtension(file), text = System.IO.File.ReadAllText(file) };
            if (type == typeof(Object) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) return null;
            var asset = (Object)Activator.CreateInstance(type);
            asset.name = Path.GetFileNameWithoutExtension(file);
            return asset;
        }

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(Engine.ResourcesPath, path);
            if (!Directory.Exists(dir)) return new T[0];
            return Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal).Select(f => Asset(f, typeof(T)) as T).Where(a => a != null).ToArray();
        }
        /// <summary>
        /// This stub unloads nothing and returns an operation that is already done. Unity's call
        /// starts unloading unused assets, and its operation finishes later.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true };
    }

    /// <summary>Does the request for real, at once, so a coroutine that yields it goes on in the next frame.</summary>
    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        public string url { get; }
        public string text { get; private set; } = "";
        public byte[] bytes { get; private set; } = new byte[0];
        public string error { get; private set; }
        public bool isDone { get; private set; }
        public override bool keepWaiting => !isDone;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            try
            {
                var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (postData != null) request.Content = new ByteArrayContent(postData);
                if (headers != null)
                    foreach (var h in headers)
                        if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value)) request.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value);
                var response = client.Send(request);
                bytes = response.Content.ReadAsByteArrayAsync().Result;
                text = Encoding.UTF8.GetString(bytes);
                if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e) { error = e.InnerException?.Message ?? e.Message; }
            isDone = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(string name) => Engine.RequestScene(name, null);
        public static AsyncOperation LoadSceneAsync(string name)
        {
            var op = new AsyncOperation();
            Engine.RequestScene(name, op);
            return op;
        }
        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene, buildIndex = Engine.activeSceneIndex };
    }
}
