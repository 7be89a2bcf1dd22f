// Stand-in for the game engine's components and services (UnityEngine: physics, camera, drawing,
// sound, input, application, resources, player prefs, logging, WWW, ads init). They keep state and
// print what a player would see or hear; nothing is rendered, simulated or played.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class HideInInspector : Attribute { }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum RuntimePlatform { OSXEditor = 0, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }
    public enum TextureFormat { RGB24 = 3, ARGB32 = 5 }

    public class Rigidbody : Component
    {
        public Vector3 centerOfMass;
        public bool isKinematic;
        public bool useGravity = true;
        /// <summary>The sums of the forces and torques added (nothing moves them here).</summary>
        public Vector3 addedForce, addedTorque;
        public void AddForce(Vector3 force) => addedForce += force;
        public void AddTorque(Vector3 torque) => addedTorque += torque;
    }

    public static class Physics { public static Vector3 gravity = new Vector3(0, -9.81f, 0); }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }
    public class BoxCollider : Collider { }

    public class Collider2D : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }
    public class BoxCollider2D : Collider2D { }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
    }

    public class Camera : Behaviour
    {
        public bool orthographic;
        public float orthographicSize = 5f;
        public float aspect = Screen.width / (float)Screen.height;
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        /// <summary>
        /// Always applies the orthographic mapping, whatever orthographic says, unlike Unity, which
        /// projects a perspective camera through its field of view.
        /// </summary>
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            return new Vector3(v.x / (2 * orthographicSize * aspect) + 0.5f, v.y / (2 * orthographicSize) + 0.5f, v.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            var v = new Vector3((p.x - 0.5f) * 2 * orthographicSize * aspect, (p.y - 0.5f) * 2 * orthographicSize, p.z);
            return transform.position + transform.rotation * v;
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
        /// <summary>
        /// ReadPixels and Apply do nothing in this stub; in Unity they copy screen pixels into the
        /// texture and upload it.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        /// <summary>A texture of a PNG's size, read from its header; other bytes give the 8x8 error texture.</summary>
        internal static Texture2D FromImage(byte[] data)
        {
            // Only a PNG header is read, so JPEG bytes give the 8x8 texture here, unlike Unity,
            // which decodes JPEG as well as PNG.
            bool png = data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
            int Int(int at) => data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3];
            return png ? new Texture2D(Int(16), Int(20)) : new Texture2D(8, 8);
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        /// <summary>
        /// Rect and pivot are ignored here; Unity builds the sprite from that part of the texture
        /// around that pivot.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture };
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public static class GUI
    {
        public static Color color = Color.white;
        /// <summary>
        /// Nothing is drawn and position is ignored; a press is reported once, when Engine.guiPress
        /// names this label.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            Engine.guiButtons.Add(text);
            if (Engine.guiPress != text) return false;
            Engine.guiPress = null;
            return true;
        }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Engine.Log("sound: play " + clip?.name); }
        public void Stop()
        {
            if (isPlaying) Engine.Log("sound: stop " + clip?.name);
            isPlaying = false;
        }
        public void PlayOneShot(AudioClip oneShot) => Engine.Log("sound: one shot " + oneShot?.name);
    }

    public static class AudioListener { public static float volume = 1f; }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public float speed = 1f;
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        public IEnumerable<string> TrueBools => bools.Where(b => b.Value).Select(b => b.Key);
        internal override void Copied() { bools = new Dictionary<string, bool>(bools); }
    }

    /// <summary>The device's input, as the start sets it.</summary>
    public static class Input
    {
        public static Vector3 acceleration { get; set; }
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static bool mouseDown;
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    }

    public static class Application
    {
        /// <summary>The environment variable that names the save folder.</summary>
        public const string DataFolderVariable = "GAME_DATA_DIR";
        /// <summary>
        /// Fixed to Android in this stub; Unity reports the platform actually running.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static string loadedLevelName => Engine.loadedScene;

        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable(DataFolderVariable);
                dir = string.IsNullOrEmpty(dir) ? Path.Combine(Environment.CurrentDirectory, "save") : dir;
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static void OpenURL(string url) => Engine.Log("open url: " + url);
        public static void LoadLevel(string name) => Engine.LoadAsync(name, 0.9f);
        public static AsyncOperation LoadLevelAsync(string name) => Engine.LoadAsync(name, 0f);
    }

    public static class Resources
    {
        static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

        /// <summary>Art is not shipped: every path gives a blank placeholder prefab of that name.</summary>
        public static Object Load(string path)
        {
            // Never gives null, unlike Unity, which returns null for a path with no asset.
            if (!loaded.TryGetValue(path, out var prefab))
                loaded[path] = prefab = Engine.Prefab(new GameObject(path));
            return prefab;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held in memory only: unlike Unity, nothing is written to disk, so values last only while
        /// the process runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log("log: " + message);
        public static void LogError(object message) => Engine.Log("error: " + message);
    }

    /// <summary>A real HTTP GET; it honours the http_proxy setting, so a server on this machine can answer.</summary>
    public class WWW
    {
        readonly Task<(byte[] bytes, string error)> request;

        public WWW(string url) { request = Fetch(url); }

        static async Task<(byte[], string)> Fetch(string url)
        {
            string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
            var handler = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty(proxy) };
            if (handler.UseProxy) handler.Proxy = new WebProxy(proxy);
            using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) })
            {
                try
                {
                    var response = await client.GetAsync(url);
                    var body = await response.Content.ReadAsByteArrayAsync();
                    return response.IsSuccessStatusCode ? (body, null) : (body, (int)response.StatusCode + " " + response.ReasonPhrase);
                }
                catch (Exception e) { return (new byte[0], e.Message); }
            }
        }

        public bool isDone => request.IsCompleted;
        internal void Wait() => request.Wait(TimeSpan.FromSeconds(15));
        public byte[] bytes => isDone ? request.Result.bytes : new byte[0];
        public string error => isDone ? request.Result.error : null;
        public Texture2D texture => Texture2D.FromImage(bytes);
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour { public Sprite sprite; }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Stand-in for the engine's video ad service: it only says that it started.</summary>
    public static class Advertisement
    {
        public static void Initialize(string appId) => Engine.Log("ads: video ads initialized, app id '" + appId + "'");
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>The engine's social platform namespace; the game imports it and calls nothing in it.</summary>
    public interface ILocalUser { }
}
