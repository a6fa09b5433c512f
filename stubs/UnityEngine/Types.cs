// Stand-in for the Unity engine (UnityEngine.dll): the value types, assets, components and static
// services that the game's scripts call, plus the few read-backs that a host or a test needs.
// Nothing is drawn or played: materials, animators and audio sources only keep what they are told.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

    public record struct Vector2(float x, float y) {
        public static Vector2 Lerp(Vector2 a, Vector2 b, float t) {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
        }
    }

    public record struct Vector3(float x, float y, float z) {
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator /(Vector3 v, float f) => new Vector3(v.x / f, v.y / f, v.z / f);
    }

    public record struct Color(float r, float g, float b, float a) {
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public static Color white => new Color(1f, 1f, 1f);
        public static Color black => new Color(0f, 0f, 0f);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public static Color red => new Color(1f, 0f, 0f);
        public static Color green => new Color(0f, 1f, 0f);
        public static Color blue => new Color(0f, 0f, 1f);
    }

    public class Transform : Component {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }

    public class RectTransform : Transform {
        public Vector2 sizeDelta;
    }

    public class Texture : Object { }
    public class AudioClip : Object { }
    public class RuntimeAnimatorController : Object { }

    public class Material : Object {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public void SetTexture(string property, Texture texture) => textures[property] = texture;
        public Texture GetTexture(string property) => textures.GetValueOrDefault(property);
        public void SetColor(string property, Color color) => colors[property] = color;
        public Color GetColor(string property) => colors.GetValueOrDefault(property);
    }

    public class Renderer : Component {
        /// <summary>
        /// The array itself is handed out and kept, so writing materials[i] changes this renderer;
        /// Unity's getter returns a copy, and changes take effect only when the array is assigned
        /// back.
        /// </summary>
        public Material[] materials = { new Material() };
        public Material material { get => materials[0]; set => materials[0] = value; }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer {
        readonly Dictionary<int, float> weights = new Dictionary<int, float>();
        public void SetBlendShapeWeight(int index, float value) => weights[index] = value;
        public float GetBlendShapeWeight(int index) => weights.GetValueOrDefault(index);
    }

    public struct AnimatorStateInfo {
        internal string state;
        public bool IsName(string name) => name == state;
    }

    public class Animator : Behaviour {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        string state;
        public RuntimeAnimatorController runtimeAnimatorController;

        public void Play(string stateName) => state = stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = state };
        /// <summary>
        /// Only stored: no state follows from a bool here, while in Unity the controller's
        /// transitions read it.
        /// </summary>
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public class AudioSource : Behaviour {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true once set, as clips never end here; in Unity it turns false when the
        /// clip finishes.
        /// </summary>
        public void Play() => isPlaying = clip != null;
    }

    public static class Screen {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        public static void SetResolution(int width, int height, bool fullscreen) {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public class Camera : Behaviour {
        public float orthographicSize = 5f;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// <summary>
        /// The first enabled camera on any active object; Unity picks the first enabled camera
        /// tagged MainCamera, and no tag is checked here.
        /// </summary>
        public static Camera main => StandIn.objects.Where(o => o.activeSelf)
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
    }

    public static class Time {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Random {
        static readonly System.Random source = new System.Random();

        /// <summary>An int from min up to, but not including, max; min when max is not above it.</summary>
        public static int Range(int min, int max) => max <= min ? min : source.Next(min, max);
    }

    public static class Debug {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public sealed class WaitForSeconds {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class PlayerPrefs {
        /// <summary>
        /// Kept in memory only and lost when the process ends; Unity saves PlayerPrefs to disk.
        /// </summary>
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => prefs.GetValueOrDefault(key) is int value ? value : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => prefs.GetValueOrDefault(key) is float value ? value : defaultValue;
        public static string GetString(string key, string defaultValue = "") => prefs.GetValueOrDefault(key) is string value ? value : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    /// <summary>
    /// Loads an asset the host registered under the path, else a file Assets/Resources/path.* of
    /// the project: a .controller gives a RuntimeAnimatorController, an image a Texture.
    /// </summary>
    public static class Resources {
        static string folder;

        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type type) {
            if (!StandIn.assets.TryGetValue(path, out Object asset)) {
                string directory = Path.Combine(Folder(), Path.GetDirectoryName(path) ?? "");
                string name = Path.GetFileName(path);
                string file = name == "" || !Directory.Exists(directory) ? null : Directory.GetFiles(directory, name + ".*").FirstOrDefault();
                if (file == null) return null;
                asset = file.EndsWith(".controller") ? new RuntimeAnimatorController() : new Texture();
                asset.name = name;
                StandIn.assets[path] = asset;
            }
            return type.IsInstanceOfType(asset) ? asset : null;
        }

        static string Folder() {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory }) {
                for (var dir = new DirectoryInfo(start); dir != null && folder == null; dir = dir.Parent) {
                    string candidate = Path.Combine(dir.FullName, "Assets", "Resources");
                    if (Directory.Exists(candidate)) folder = candidate;
                }
            }
            return folder ?? "";
        }
    }

    /// <summary>A level load; the stand-in records the level at once and has no scenes to build.</summary>
    public class AsyncOperation {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public static class Application {
        /// <summary>
        /// Only records the name and reports done at once; no scene loads and the current objects
        /// stay, while Unity replaces the scene.
        /// </summary>
        public static AsyncOperation LoadLevelAsync(string name) {
            SceneManagement.SceneManager.activeName = name;
            return new AsyncOperation { isDone = true, progress = 1f };
        }
    }
}

namespace UnityEngine.SceneManagement {
    public struct Scene {
        public string name { get; internal set; }
    }

    public static class SceneManager {
        internal static string activeName = "";
        public static Scene GetActiveScene() => new Scene { name = activeName };
    }
}
