// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the
// members the game's scripts call, doing their work without a screen, sound or device. Messages go by
// name, time moves one fixed step per frame, scenes load at the end of a frame, PlayerPrefs live in
// memory, a screenshot is a blank PNG file and the Android share prints its intent. Player, at the end,
// is not Unity's: it is what a host uses to register scenes, run frames and start over.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.IO.Hashing;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public override string ToString() => name;

        // Prefabs here are single GameObjects: the copy gets a clone of each of their components.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            // The rotation argument is ignored here, unlike Unity, which sets the clone's rotation
            // from it.
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
            copy.components.Clear();
            copy.components.AddRange(source.components.Select(c => c.Clone(copy)));
            copy.transform = (Transform)copy.components[0];
            copy.transform.position = position;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Destroy takes effect at once here; Unity defers it until after the current Update
            // loop.
            obj.destroyed = true;
            if (obj is Component component) component.gameObject.components.Remove(component);
            else Player.objects.Remove(obj as GameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        /// <summary>
        /// Any string is accepted as a tag here, unlike Unity, which throws when a tag is not
        /// defined in the project.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(need.type.IsInstanceOfType)) AddComponent(need.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        // As in Unity, an inactive object gets no messages.
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no method answers is dropped silently here; Unity's SendMessage by
            // default logs an error when it finds no receiver.
            if (!activeInHierarchy) return;
            foreach (var behaviour in GetComponents<MonoBehaviour>()) behaviour.Receive(methodName, value);
        }

        public static GameObject Find(string name) => Player.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        /// <summary>
        /// A tag that is not defined gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Player.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public override string ToString() => GetType().Name;

        internal Component Clone(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            // Unity calls Awake on an active clone during Instantiate; here the clone waits for
            // the next Player.Frame for Awake and Start.
            if (copy is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here: switching it calls no OnEnable or OnDisable, as Unity's property
        /// does.
        /// </summary>
        public bool enabled = true;

        public override string ToString() => GetType().Name + (enabled ? "" : " off");
    }

    public class Transform : Component
    {
        // Parents only decide activeness here: positions are not relative, so local and world agree.
        public Transform parent;
        public Vector3 position, eulerAngles, localScale = Vector3.one;

        public Vector3 localPosition { get => position; set => position = value; }

        public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);
        public void Rotate(Vector3 eulers) => eulerAngles += eulers;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(IEnumerator routine) => Player.Resume(new Player.Routine { owner = this, body = routine });

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Method(methodName).Invoke(this, null));

        public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Receive(methodName);
        }

        MethodInfo Method(string name)
        {
            var key = (GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == name);
            return method;
        }

        // Calls the method of that name, private ones too, as Unity's messages do.
        internal void Receive(string name, object value = null)
        {
            var method = Method(name);
            if (method == null || destroyed) return;
            try { method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value }); }
            catch (TargetInvocationException e) { Player.Report(e.InnerException, GetType().Name + "." + name); }
        }
    }

    public class YieldInstruction
    {
        internal virtual bool Done => true;
    }

    public class WaitForSeconds : YieldInstruction
    {
        readonly double until;

        public WaitForSeconds(float seconds) { until = Player.time + seconds - 1e-6; }

        internal override bool Done => Player.time >= until;
    }

    // Nothing scales time here, so real time and game time agree.
    public class WaitForSecondsRealtime : WaitForSeconds
    {
        public WaitForSecondsRealtime(float time) : base(time) { }
    }

    public class WaitForEndOfFrame : YieldInstruction { }

    public class WaitUntil : YieldInstruction
    {
        readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }

        internal override bool Done => predicate();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type) { this.type = type; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 back => new Vector3(0, 0, -1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => FormattableString.Invariant($"({x:0.###}, {y:0.###}, {z:0.###})");
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Quaternion
    {
        public static Quaternion identity => default;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public override string ToString() => FormattableString.Invariant($"({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})");
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);

        public override string ToString() => base.ToString() + " " + sprite + " " + color;
    }

    public class SpriteMask : Behaviour { }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    public class Animator : Behaviour
    {
        // Nothing is animated here, so there is no pose to go back to.
        public void Rebind() { }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying;
        internal AudioClip oneShot;

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => oneShot = clip;

        public override string ToString() => base.ToString() + (isPlaying ? " playing" : "") + " volume " + volume + (oneShot == null ? "" : " played " + oneShot);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        public override string ToString() => base.ToString() + (isPlaying ? " playing" : "");
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Unity's Camera.main skips disabled cameras; this takes the first Camera on an active
        /// object tagged MainCamera, enabled or not.
        /// </summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        // There is no screen: a screen point is taken as the world point itself.
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        // The host moves the touch, presses keys and holds them here; a key pressed is down until the
        // frame ends.
        public static Vector3 mousePosition;
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Time
    {
        /// <summary>
        /// A fixed 0.02 every frame, where Unity measures the time each frame really took.
        /// </summary>
        public static readonly float deltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Application
    {
        static string dataPath = Path.Combine(Path.GetTempPath(), "game-data");

        // It plays a phone, never the editor.
        public static bool isEditor => false;

        // The host may point it elsewhere; it exists whenever it is read.
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set => dataPath = value;
        }

        public static void LoadLevel(string name) => Player.Load(name);
        public static void LoadLevel(int index) => Player.Load(index);
        public static void OpenURL(string url) => Debug.Log("url: " + url);
    }

    public static class Resources
    {
        public static Object Load(string path) => Player.resources.TryGetValue(path, out var asset) ? asset : null;
    }

    public class Sprite : Object
    {
        public Texture texture;
        public Rect rect;

        /// <summary>
        /// The pivot is ignored here; Unity uses it as the sprite's origin.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };

        public override string ToString() => name ?? rect.width + "x" + rect.height;
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public enum TextureFormat { RGB24 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) { this.width = width; this.height = height; }

        // Takes the size from a PNG's header; nothing draws here, so the pixels are not kept.
        public bool LoadImage(byte[] data)
        {
            // Only PNG is read here: JPG data gives false in this stub, while Unity's LoadImage
            // accepts it.
            if (data.Length < 24 || BinaryPrimitives.ReadUInt64BigEndian(data) != 0x89504E470D0A1A0A) return false;
            width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
            height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
            return true;
        }
    }

    public static class ScreenCapture
    {
        // A phone saves a bare file name under persistentDataPath. Nothing is rendered, so the shot is
        // a blank picture of the screen's size.
        public static void CaptureScreenshot(string filename)
        {
            var path = Path.Combine(Application.persistentDataPath, filename);
            // The file is written at once here, while Unity takes the shot at the end of the
            // current frame.
            File.WriteAllBytes(path, Png(1280, 720));
            Debug.Log("screenshot: " + path);
        }

        static byte[] Png(int width, int height)
        {
            var pixels = new MemoryStream();
            using (var zlib = new ZLibStream(pixels, CompressionLevel.Fastest)) zlib.Write(new byte[(width * 3 + 1) * height]);
            var header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8; // bits per channel, colour type 2: RGB
            header[9] = 2;
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            var body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            var number = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
            png.Write(number);
            png.Write(body);
            BinaryPrimitives.WriteUInt32BigEndian(number, Crc32.HashToUInt32(body));
            png.Write(number);
        }
    }

    public struct WebCamDevice
    {
        public string name;
        public bool isFrontFacing;
    }

    public class WebCamTexture : Texture
    {
        internal static readonly WebCamDevice[] phone = { new WebCamDevice { name = "front", isFrontFacing = true }, new WebCamDevice { name = "back" } };
        // A phone with a front and a back camera, unless the host sets other devices.
        public static WebCamDevice[] devices = phone;
        public string deviceName;
        public bool isPlaying;

        public WebCamTexture(string deviceName) { this.deviceName = deviceName; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        public override string ToString() => "camera " + deviceName + (isPlaying ? " playing" : "");
    }

    // A Java object of the Android side: it keeps the calls made on it, and an activity's
    // startActivity prints what it is handed, as there is no share sheet to show it.
    public class AndroidJavaObject
    {
        readonly string className;
        readonly object[] args;
        readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            this.args = args;
        }

        // The Intent methods called this way return the intent itself.
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return (T)(object)this;
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add(methodName + "(" + string.Join(", ", args) + ")");
            if (methodName == "startActivity") Debug.Log("share: " + args[0]);
        }

        // Static factories (Uri.parse, Intent.createChooser) give an object made from their arguments.
        public T CallStatic<T>(string methodName, params object[] args) => (T)(object)new AndroidJavaObject(className, args);

        public T GetStatic<T>(string fieldName) => typeof(T) == typeof(string)
            ? (T)(object)(className + "." + fieldName)
            : (T)(object)new AndroidJavaObject(className + "." + fieldName);

        public override string ToString() => args.Length > 0 ? string.Join(", ", args) : className + string.Concat(calls.Select(c => " " + c));
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    /// <summary>
    /// Not part of Unity: what a host uses to register scenes, run frames and start over.
    /// </summary>
    public static class Player
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static double time;
        static int frame, pending = -1;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
        }

        // Scenes take build indexes in the order they are added; build makes the scene's objects.
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        public static void Reset()
        {
            objects.Clear();
            resources.Clear();
            scenes.Clear();
            routines.Clear();
            PlayerPrefs.values.Clear();
            Input.held.Clear();
            Input.pressed.Clear();
            WebCamTexture.devices = WebCamTexture.phone;
            pending = -1;
        }

        public static void Run(float seconds)
        {
            for (var i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Frame();
        }

        public static void Frame()
        {
            frame++;
            time += Time.deltaTime;
            var all = objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (var b in all.Where(b => Live(b) && !b.awoken))
            {
                b.awoken = true;
                b.Receive("Awake");
            }
            foreach (var b in all.Where(b => Live(b) && b.awoken && b.enabled && !b.started))
            {
                b.started = true;
                b.Receive("Start");
                b.Receive("OnApplicationFocus", true);
            }
            foreach (var b in all.Where(b => Live(b) && b.started && b.enabled)) b.Receive("Update");
            Step(false);
            Step(true);
            Input.pressed.Clear();
            if (pending < 0) return;
            var (name, build) = scenes[pending];
            pending = -1;
            foreach (var o in objects.Where(o => !o.kept).ToList()) Object.Destroy(o);
            Debug.Log("scene: " + name);
            build();
        }

        internal static void Load(string name) => Load(scenes.FindIndex(s => s.name == name), name);

        internal static void Load(int index, string name = null)
        {
            if (index < 0 || index >= scenes.Count) Debug.Log("no scene " + (name ?? index.ToString()));
            else pending = index;
        }

        internal static void Report(Exception e, string where) => Debug.Log(e.GetType().Name + ": " + e.Message + " in " + where);

        static bool Live(MonoBehaviour b) => !b.destroyed && b.gameObject.activeInHierarchy;

        // Runs a coroutine to its next yield; it ends at its last one or when it throws.
        internal static void Resume(Routine routine)
        {
            routine.frame = frame;
            try
            {
                if (routine.body.MoveNext())
                {
                    if (!routines.Contains(routine)) routines.Add(routine);
                    return;
                }
            }
            catch (Exception e) { Report(e, routine.owner.GetType().Name); }
            routines.Remove(routine);
        }

        // After Update, the coroutines whose wait is over go on; at the end of the frame, those waiting
        // for it. A coroutine stops when its object is deactivated or destroyed.
        static void Step(bool endOfFrame)
        {
            foreach (var routine in routines.ToList())
            {
                if (!Live(routine.owner)) routines.Remove(routine);
                else if (routine.body.Current is WaitForEndOfFrame ? endOfFrame
                         : !endOfFrame && routine.frame < frame && ((routine.body.Current as YieldInstruction)?.Done ?? true))
                    Resume(routine);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        /// <summary>
        /// The mode is ignored, so Additive also replaces the scene, unlike Unity, which keeps the
        /// current one; no AsyncOperation is returned.
        /// </summary>
        public static void LoadSceneAsync(string sceneName, LoadSceneMode mode) => Player.Load(sceneName);
    }
}

namespace UnityEngine.UI
{
    public class RawImage : Behaviour
    {
        public Texture texture;

        public override string ToString() => base.ToString() + " " + texture;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;

        public override string ToString() => base.ToString() + " " + sprite;
    }
}
