// Stand-in for Unity's assets and scene services: Resources, TextAsset, Sprite, Texture2D, AudioClip, Material, renderers, AudioSource, Camera, ParticleSystem, SceneManager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using EngineHost;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() : this(new byte[0]) { }
        public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text)) { }
        internal TextAsset(byte[] data) { this.data = data; }
        public string text => Encoding.UTF8.GetString(data).TrimStart('\uFEFF');
        public byte[] bytes => data;
        public override string ToString() => text;
    }

    public class ScriptableObject : Object { }
    public class Shader : Object { }
    public class Font : Object { }
    public class Mesh : Object { }

    public class AudioClip : Object
    {
        /// <summary>
        /// Every clip reports one second here, unlike Unity, which gives the clip's real length.
        /// </summary>
        public float length => 1f;
    }

    public class Texture : Object
    {
        public int width { get; protected set; } = 4;
        public int height { get; protected set; } = 4;
    }

    public enum TextureFormat { RGBA32 = 4, RGB24 = 3, ARGB32 = 5 }

    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        // Blank art: a tiny valid image header is not needed by any caller, so the bytes are empty.
        public byte[] EncodeToPNG() => new byte[0];
        public byte[] EncodeToJPG() => new byte[0];
        public byte[] EncodeToJPG(int quality) => new byte[0];
        /// <summary>
        /// Accepts any bytes and leaves the size unchanged, unlike Unity, which decodes the image,
        /// resizes the texture and returns false on bad data.
        /// </summary>
        public bool LoadImage(byte[] data) => true;
        public void Apply() { }
    }

    public class Sprite : Object
    {
        public Rect rect { get; internal set; } = new Rect(0, 0, 100, 100);
        public Texture2D texture { get; internal set; }
        public Vector2 pivot => new Vector2(rect.width / 2, rect.height / 2);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, name = texture != null ? texture.name : "" };
    }

    public class Material : Object
    {
        public Material() { }
        public Material(Material source) { color = source.color; }
        public Material(Shader shader) { }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        public Vector2 mainTextureOffset { get; set; }
        /// <summary>
        /// The property name is ignored, so any name sets the main texture scale, while Unity sets
        /// the named property.
        /// </summary>
        public void SetTextureScale(string name, Vector2 scale) => mainTextureScale = scale;
        public void SetTextureOffset(string name, Vector2 offset) => mainTextureOffset = offset;
        public void SetColor(string name, Color c) => color = c;
        public void SetFloat(string name, float v) { }
    }

    public class Renderer : Component
    {
        Material mat;
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public Material material { get => mat ?? (mat = new Material { name = "Material" }); set => mat = value; }
        /// <summary>
        /// Both properties share one material here, while in Unity, material makes a per-renderer
        /// copy of the shared one.
        /// </summary>
        public Material sharedMaterial { get => material; set => material = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public class ParticleSystemRenderer : Renderer { }

    // A particle effect plays for one second of game time.
    public class ParticleSystem : Component
    {
        [NonSerialized] float born = Time.time;
        public Color startColor { get; set; } = Color.white;
        public float duration => 1f;
        public bool isPlaying => IsAlive();
        public bool IsAlive() => Time.time - born < duration;
        public bool IsAlive(bool withChildren) => IsAlive();
        public void Play() { born = Time.time; }
        public void Stop() { born = -duration; }
        public void Clear() { }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Finds any Camera, unlike Unity, which looks for an enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Object.FindObjectOfType<Camera>();
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; } = true;
        public Color backgroundColor { get; set; } = Color.black;
        public float fieldOfView { get; set; } = 60f;
        public float aspect => (float)Screen.width / Screen.height;
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }

        /// <summary>
        /// Works only as an orthographic camera and ignores the camera's rotation, while Unity also
        /// projects for perspective cameras.
        /// </summary>
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            float h = orthographicSize * 2, w = h * aspect;
            return new Vector3((p.x - c.x) / w + 0.5f, (p.y - c.y) / h + 0.5f, p.z - c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 c = transform.position;
            float h = orthographicSize * 2, w = h * aspect;
            return new Vector3((v.x - 0.5f) * w + c.x, (v.y - 0.5f) * h + c.y, v.z + c.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p) { Vector3 v = WorldToViewportPoint(p); return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z); }
        public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));
    }

    // Plays nothing; keeps what it was told.
    public class AudioSource : Behaviour
    {
        [NonSerialized] bool playing;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying => playing && (loop || clip != null);
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
        public void Pause() { playing = false; }
        public void UnPause() { playing = true; }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly string[] textExtensions = { "", ".csv", ".txt", ".bytes", ".json", ".xml" };

        internal static void Reset() => assets.Clear();

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path) => Load(path, null);

        // A TextAsset from the Resources folder beside the program; a registered prefab; otherwise a blank placeholder named, as Unity names a loaded asset, after the path's last part (SpawnPool keys prefabs by it).
        public static Object Load(string path, Type type)
        {
            string key = path + "|" + type;
            if (assets.TryGetValue(key, out Object found) && found != null)
            {
                return found;
            }
            Object made = Make(path, type);
            if (made != null)
            {
                assets[key] = made;
            }
            return made;
        }

        static Object Make(string path, Type type)
        {
            if (type == null || type == typeof(Object) || type == typeof(TextAsset))
            {
                foreach (string ext in textExtensions)
                {
                    string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
                    if (File.Exists(file))
                    {
                        return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
                    }
                }
                // Unity gives null for any path with no asset; here only a missing TextAsset or an
                // abstract type does.
                if (type == typeof(TextAsset))
                {
                    return null;
                }
            }
            GameObject prefab = Host.Prefab(path);
            if (type == null || type == typeof(Object))
            {
                type = prefab != null ? typeof(GameObject) : path.StartsWith("Audio/") ? typeof(AudioClip) : path.StartsWith("Material") ? typeof(Material) : typeof(GameObject);
            }
            if (prefab != null)
            {
                if (type == typeof(GameObject))
                {
                    return prefab;
                }
                if (typeof(Component).IsAssignableFrom(type))
                {
                    return prefab.GetComponent(type);
                }
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject g = Placeholders.NewObject(Path.GetFileName(path), 0);
                g.asset = true;
                return type == typeof(GameObject) ? g : g.GetComponent(type);
            }
            if (type.IsAbstract)
            {
                return null;
            }
            Object asset = (Object)Activator.CreateInstance(type, true);
            asset.name = Path.GetFileName(path);
            return asset;
        }

        public static ResourceRequest LoadAsync(string path) => LoadAsync(path, null);
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));
        /// <summary>
        /// The request is done at once, while Unity finishes such loads over later frames.
        /// </summary>
        public static ResourceRequest LoadAsync(string path, Type type) => new ResourceRequest { result = Load(path, type), done = true };
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { done = true };
        public static void UnloadAsset(Object o) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string sceneName;
        public string name => sceneName;
        public bool IsValid() => sceneName != null;
    }

    public enum LoadSceneMode { Single, Additive }

    // LoadScene destroys the roots not kept by DontDestroyOnLoad and runs what the host registered for the scene.
    public static class SceneManager
    {
        static string active;
        static string pending;
        static AsyncOperation pendingOp;

        public static Scene GetActiveScene() => new Scene { sceneName = active };

        public static void LoadScene(string name)
        {
            if (World.InFrame)
            {
                pending = name;
                return;
            }
            LoadNow(name);
        }

        /// <summary>
        /// The mode is ignored, so Additive also destroys the current roots, unlike Unity.
        /// </summary>
        public static void LoadScene(string name, LoadSceneMode mode) => LoadScene(name);

        public static AsyncOperation LoadSceneAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            pendingOp = op;
            LoadScene(name);
            if (!World.InFrame)
            {
                op.done = true;
            }
            return op;
        }

        internal static void LoadPending()
        {
            if (pending != null)
            {
                string name = pending;
                pending = null;
                LoadNow(name);
            }
            if (pendingOp != null)
            {
                pendingOp.done = true;
                pendingOp = null;
            }
        }

        internal static void LoadNow(string name)
        {
            foreach (GameObject g in World.objects.ToArray())
            {
                if (!g.destroyed && !g.asset && !g.dontDestroy && g.transform.parentValue == null)
                {
                    World.DestroyNow(g);
                }
            }
            active = name;
            Host.BuildScene(name);
        }

        internal static void Reset()
        {
            active = null;
            pending = null;
            pendingOp = null;
        }
    }
}
