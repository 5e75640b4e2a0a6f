// Stand-in for the Unity engine (not Unity itself): the player loop, scene loading, the device
// state that the host program feeds in, and the static engine services the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's side that a host program drives: it registers scenes, steps frames and sets the
    /// device (touches, mouse, axes, gyro). GUI draws are recorded in Draws instead of rendered.
    /// </summary>
    public static class Host
    {
        public static List<Vector2> Touches = new List<Vector2>();
        public static bool MouseButton;
        public static Vector3 MousePosition;
        public static Dictionary<string, float> Axes = new Dictionary<string, float>();
        public static Quaternion Gyro = Quaternion.identity;
        public static bool Quit;
        public static List<string> Draws = new List<string>();

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<KeyValuePair<float, Object>> destroys = new List<KeyValuePair<float, Object>>();
        internal static List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();
        internal static List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
        internal static bool inFixedUpdate;
        private static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static int pendingLoad = -1;
        private static bool building;
        private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>Registers a scene in build order; build composes its objects.</summary>
        public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

        internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.Key == name); }
        internal static string SceneName(int index) { return index >= 0 && index < scenes.Count ? scenes[index].Key : null; }

        /// <summary>Takes a built hierarchy out of the scene: a template for Instantiate.</summary>
        public static void Prefab(GameObject go)
        {
            go.isPrefab = true;
            objects.Remove(go);
            foreach (Transform child in go.transform.children) Prefab(child.gameObject);
        }

        /// <summary>Loads a scene at once: the old scene's objects are destroyed.</summary>
        public static void Load(string name) { Load(SceneIndex(name)); }

        private static void Load(int index)
        {
            pendingLoad = -1;
            foreach (GameObject go in objects.ToList())
                foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                    if (mb.awoken) Call(mb, "OnDestroy");
            foreach (GameObject go in objects.ToList()) MarkDestroyed(go);
            objects.Clear();
            destroys.Clear();
            invokes.Clear();
            coroutines.Clear();
            Application.loadedLevel = index;
            building = true;
            scenes[index].Value();
            building = false;
            AwakeAll();
        }

        /// <summary>Destroys everything and forgets the scenes (for tests).</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToList()) MarkDestroyed(go);
            objects.Clear();
            destroys.Clear();
            invokes.Clear();
            coroutines.Clear();
            scenes.Clear();
            pendingLoad = -1;
            Quit = false;
            Touches.Clear();
            Axes.Clear();
            MouseButton = false;
            Gyro = Quaternion.identity;
        }

        /// <summary>Runs frames for the given game time.</summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - 0.001f; t += Time.deltaTime) Frame();
        }

        /// <summary>One frame of the player loop.</summary>
        public static void Frame()
        {
            StartAll();
            inFixedUpdate = true;
            // Each frame runs exactly one FixedUpdate and physics step, whereas Unity runs as many
            // as the elapsed time needs, zero included; because deltaTime equals fixedDeltaTime
            // here, the two agree.
            Each("FixedUpdate");
            Physics.Step();
            inFixedUpdate = false;
            StartAll();
            Each("Update");
            foreach (KeyValuePair<MonoBehaviour, IEnumerator> c in coroutines.ToList())
                if (coroutines.Contains(c) && c.Key && c.Key.gameObject.activeInHierarchy && !c.Value.MoveNext()) coroutines.Remove(c);
            foreach (KeyValuePair<float, Action> i in invokes.Where(i => i.Key <= Time.time).ToList())
            {
                invokes.Remove(i);
                i.Value();
            }
            Each("LateUpdate");
            foreach (KeyValuePair<float, Object> d in destroys.Where(d => d.Key <= Time.time).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.Value);
            }
            Draws.Clear();
            GUI.color = Color.white;
            Each("OnGUI");
            Time.time += Time.deltaTime;
            if (pendingLoad >= 0) Load(pendingLoad);
        }

        private static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (GameObject go in objects.ToList())
                if (go.activeInHierarchy)
                    foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                        if (mb.enabled && !mb.destroyed && go.activeInHierarchy) yield return mb;
        }

        private static void Each(string message)
        {
            foreach (MonoBehaviour mb in Behaviours())
                if (mb.started) Call(mb, message);
        }

        internal static void AwakeAll()
        {
            // Every call returns at once while a scene builds, and Load awakes everything
            // afterwards, so the scene code's fields are set before Awake; in Unity, AddComponent
            // runs Awake at once.
            if (building) return;
            foreach (GameObject go in objects.ToList())
                if (go.activeInHierarchy)
                    foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                        if (!mb.awoken)
                        {
                            mb.awoken = true;
                            Call(mb, "Awake");
                        }
        }

        private static void StartAll()
        {
            AwakeAll();
            foreach (MonoBehaviour mb in Behaviours())
                if (!mb.started)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
        }

        /// <summary>The message method on the most derived class that declares it, whatever its access.</summary>
        internal static MethodInfo Method(Type type, string name, int parameters)
        {
            string key = type.FullName + "." + name;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
                methods[key] = m;
            }
            return m;
        }

        internal static void Call(MonoBehaviour mb, string message, params object[] args)
        {
            MethodInfo m = Method(mb.GetType(), message, args.Length);
            if (m == null) return;
            try
            {
                m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>Sends a message to every enabled behaviour of an active object.</summary>
        internal static void Send(GameObject go, string message, params object[] args)
        {
            if (!go.activeInHierarchy) return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                if (mb.enabled && mb.started && !mb.destroyed) Call(mb, message, args);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToList()) DestroyNow(c);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                objects.Remove(go);
            }
            MonoBehaviour mb = obj as MonoBehaviour;
            if (mb != null && mb.awoken) Call(mb, "OnDestroy");
            Component comp = obj as Component;
            if (comp != null && !(comp is Transform))
            {
                comp.gameObject.components.Remove(comp);
                coroutines.RemoveAll(c => c.Key == (object)comp);
            }
            obj.destroyed = true;
        }

        private static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
        }

        /// <summary>
        /// Copies a whole hierarchy as Unity's Instantiate does: serialized fields (public or
        /// [SerializeField]) are copied, references into the copied hierarchy point at the copies,
        /// [Serializable] field objects, arrays and lists are copied, not shared.
        /// </summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            copy.transform.localScale = source.transform.localScale;
            copy.transform.position = position ?? source.transform.position;
            copy.transform.rotation = rotation ?? source.transform.rotation;
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Value is Component && !(pair.Value is Transform)) CopyFields(pair.Key, pair.Value, map);
            AwakeAll();
            return map[original];
        }

        private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name);
            go.tag = source.tag;
            go.SetActive(source.activeSelf);
            map[source] = go;
            map[source.transform] = go.transform;
            Transform t = go.transform;
            t.localPosition = source.transform.localPosition;
            t.localRotation = source.transform.localRotation;
            t.localScale = source.transform.localScale;
            if (parent != null)
            {
                t.parent = parent;
                t.localPosition = source.transform.localPosition;
                t.localRotation = source.transform.localRotation;
            }
            foreach (Component c in source.components.Skip(1))
                map[c] = go.Add((Component)Activator.CreateInstance(c.GetType()));
            foreach (Transform child in source.transform.children) CopyTree(child.gameObject, t, map);
            return go;
        }

        private static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type t = to.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                        f.SetValue(to, Copy(f.GetValue(from), map));
        }

        private static object Copy(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Array array = value as Array;
            if (array != null)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Copy(array.GetValue(i), map), i);
                return copy;
            }
            if (value is IList && value.GetType().IsGenericType)
            {
                IList list = (IList)Activator.CreateInstance(value.GetType());
                foreach (object e in (IList)value) list.Add(Copy(e, map));
                return list;
            }
            if (value != null && value.GetType().IsClass && value.GetType().IsSerializable && !(value is string) && !(value is Delegate))
            {
                object copy = Activator.CreateInstance(value.GetType());
                CopyFields(value, copy, map);
                return copy;
            }
            return value;
        }
    }

    public enum RuntimePlatform { WindowsEditor, OSXEditor, WindowsPlayer, Android, IPhonePlayer, WebGLPlayer }

    public enum SystemLanguage { English, German, French, Spanish, Unknown }

    public static class Application
    {
        public static int loadedLevel = -1;
        /// <summary>
        /// Fixed values, an Android device outside the editor with English as its language, unlike
        /// Unity, which reports the real ones; the host may assign these fields before a run.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static bool isEditor = false;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        private static string dataPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "UnityEngineStandIn");

        /// <summary>A folder that exists, as Unity's does; the host may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get { System.IO.Directory.CreateDirectory(dataPath); return dataPath; }
            // The setter exists only in this stub; Unity's persistentDataPath is read-only.
            set { dataPath = value; }
        }

        public static string loadedLevelName { get { return Host.SceneName(loadedLevel); } }

        /// <summary>Loads the scene at the end of the frame, as Unity does.</summary>
        public static void LoadLevel(string name)
        {
            int index = Host.SceneIndex(name);
            if (index < 0) Debug.Log("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
            else Host.pendingLoad = index;
        }

        public static void LoadLevel(int index) { LoadLevel(Host.SceneName(index)); }

        public static void Quit() { Host.Quit = true; }
    }

    public static class Time
    {
        public static float fixedDeltaTime = 0.02f;
        /// <summary>
        /// A field here but read-only in Unity; it starts at 0, advances once per frame after OnGUI
        /// and is not reset by Host.Reset or Load.
        /// </summary>
        public static float time;
        /// <summary>A frame lasts one physics step here.</summary>
        public static float deltaTime { get { return fixedDeltaTime; } }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed, assignable 1920 by 1080 screen; Unity's Screen.width and height are read-only
        /// and give the real size.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class RenderSettings
    {
        public static Color ambientLight;
    }

    public struct Touch
    {
        public Vector2 position;
    }

    public class Gyroscope
    {
        public Quaternion attitude { get { return Host.Gyro; } }
    }

    public static class Input
    {
        public static Gyroscope gyro = new Gyroscope();
        public static int touchCount { get { return Host.Touches.Count; } }
        public static Touch GetTouch(int index) { return new Touch { position = Host.Touches[index] }; }
        /// <summary>
        /// Only button 0 can be down in this stub; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && Host.MouseButton; }
        public static Vector3 mousePosition { get { return Host.MousePosition; } }
        public static float GetAxis(string axisName)
        {
            float v;
            // An axis the host never set reads 0 here, whereas Unity throws an ArgumentException
            // for an axis missing from the input settings.
            return Host.Axes.TryGetValue(axisName, out v) ? v : 0;
        }
    }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    /// <summary>No renderer: each draw is recorded in Host.Draws as "texture x y width height".</summary>
    public static class GUI
    {
        public static Color color = Color.white;
        public static int depth;
        private static Stack<Vector2> groups = new Stack<Vector2>();

        public static void DrawTexture(Rect position, Texture image) { DrawTexture(position, image, ScaleMode.StretchToFill, true); }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
        {
            Vector2 offset = groups.Count > 0 ? groups.Peek() : Vector2.zero;
            // scaleMode and alphaBlend are ignored, and GUI.color and depth are not recorded; only
            // the name, position and size appear.
            Host.Draws.Add(string.Format("{0} {1:0} {2:0} {3:0} {4:0}", image ? image.name : "(none)", position.x + offset.x, position.y + offset.y, position.width, position.height));
        }

        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend)
        {
            // texCoords is ignored and the draw is recorded like a plain DrawTexture, unlike
            // Unity, which draws only that part of the texture.
            DrawTexture(position, image, ScaleMode.StretchToFill, alphaBlend);
        }

        public static void BeginGroup(Rect position)
        {
            Vector2 offset = groups.Count > 0 ? groups.Peek() : Vector2.zero;
            // Groups only shift later draws by their corner; unlike Unity, nothing is clipped to
            // the group's rectangle.
            groups.Push(offset + new Vector2(position.x, position.y));
        }

        public static void EndGroup() { groups.Pop(); }
    }
}
