// Stand-in for the Unity player loop: messages, coroutines, time, Destroy, Instantiate and scene
// loading, plus the driver a host needs (build a scene, run frames). A plain stand-in, not Unity.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Where Debug.Log, sounds, ads and scene loads are printed.</summary>
        public static TextWriter Out = System.Console.Out;

        /// <summary>Builds the named scene's objects, as its scene file would hold them.</summary>
        public static System.Action<string> SceneBuilder;

        /// <summary>Game time of one frame at timeScale 1.</summary>
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool building;
        internal static int frame;
        internal static double now, realNow;
        internal static string activeScene = "";
        internal static string pendingScene;
        internal static readonly List<System.Func<bool>> tickers = new List<System.Func<bool>>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object target, double at)> doomed = new List<(Object, double)>();
        static readonly Dictionary<(System.Type, string), MethodInfo> messages = new Dictionary<(System.Type, string), MethodInfo>();
        static double fixedTime;

        public static bool QuitRequested { get; internal set; }

        /// <summary>Makes a prefab: an asset that is never in the scene and never runs.</summary>
        public static GameObject Asset(string name) => new GameObject(name, true);

        /// <summary>Removes every object and resets time, input and the run's flags.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToArray())
                if (go.transform.parent == null) DestroyNow(go);
            objects.Clear();
            coroutines.Clear();
            doomed.Clear();
            tickers.Clear();
            frame = 0;
            now = realNow = fixedTime = 0;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            AudioListener.volume = 1f;
            activeScene = "";
            pendingScene = null;
            QuitRequested = false;
            Input.EndFrame();
        }

        /// <summary>Unloads the scene (DontDestroyOnLoad objects stay) and builds the named one.</summary>
        public static void LoadScene(string name)
        {
            foreach (var go in objects.ToArray())
                if (go.transform.parent == null && !go.keep) DestroyNow(go);
            activeScene = name;
            Out.WriteLine("scene: " + name);
            building = true;
            try { SceneBuilder?.Invoke(name); }
            finally { building = false; }
            foreach (var go in objects.ToArray())
                if (go.InScene && go.activeInHierarchy)
                    foreach (var c in go.components.ToArray())
                        if (!c.awoken) Wake(c);
        }

        /// <summary>Runs frames for that much unscaled time.</summary>
        public static void Run(float seconds)
        {
            for (var i = 0; i < System.Math.Round(seconds / FrameTime) && !QuitRequested; i++) Frame();
        }

        public static void Frame()
        {
            frame++;
            // Each frame advances a fixed 0.02 s times timeScale, unlike Unity, where deltaTime is
            // the measured length of the last frame.
            Time.deltaTime = FrameTime * Time.timeScale;
            now += Time.deltaTime;
            realNow += FrameTime;

            foreach (var c in SceneComponents(false))
                if (c.awoken && !c.started && Runs(c))
                {
                    c.started = true;
                    Send(c, "Start");
                }

            fixedTime += Time.deltaTime;
            while (fixedTime >= Time.fixedDeltaTime - 1e-6)
            {
                fixedTime -= Time.fixedDeltaTime;
                foreach (var c in SceneComponents(false))
                    if (c.started && Runs(c)) Send(c, "FixedUpdate");
            }

            foreach (var c in SceneComponents(false))
                if (c.started && Runs(c)) Send(c, "Update");

            foreach (var co in coroutines.ToArray())
            {
                if (!Object.Alive(co.owner) || !co.owner.gameObject.activeInHierarchy) coroutines.Remove(co);
                else if (co.frameReady <= frame && now >= co.timeReady - 1e-4 && realNow >= co.realReady - 1e-4) Step(co);
            }

            foreach (var tick in tickers.ToArray())
                if (!tick()) tickers.Remove(tick);

            foreach (var item in doomed.ToArray())
                if (item.at <= now + 1e-4)
                {
                    doomed.Remove(item);
                    if (item.target is GameObject go) DestroyNow(go);
                    else if (item.target is Component c && Object.Alive(c)) RemoveComponent(c);
                }

            Input.EndFrame();
            if (pendingScene != null)
            {
                var name = pendingScene;
                pendingScene = null;
                LoadScene(name);
            }
        }

        static bool Runs(Component c) => Object.Alive(c) && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);

        /// <summary>Components of the loaded scene in creation order; with onlyRunning, active and enabled ones.</summary>
        internal static IEnumerable<Component> SceneComponents(bool onlyRunning)
        {
            foreach (var go in objects.ToArray())
                if (go.InScene && go.activeInHierarchy)
                    foreach (var c in go.components.ToArray())
                        if (!onlyRunning || Runs(c)) yield return c;
        }

        /// <summary>The loaded scene's objects, active or not, in creation order.</summary>
        public static IEnumerable<GameObject> SceneObjects() => objects.FindAll(go => go.InScene);

        /// <summary>The scene object of that name, active or not.</summary>
        public static GameObject FindInScene(string name)
        {
            GameObject inactive = null;
            foreach (var go in SceneObjects())
                if (go.name == name)
                {
                    if (go.activeInHierarchy) return go;
                    inactive ??= go;
                }
            return inactive;
        }

        /// <summary>An object's components, active or not.</summary>
        public static Component[] ComponentsOf(GameObject go) => go.components.ToArray();

        /// <summary>The scene's component of that type (on that object, if given), on an active object first.</summary>
        public static Component FindComponent(System.Type type, GameObject on = null)
        {
            Component inactive = null;
            foreach (var go in SceneObjects())
                if (on == null || go == on)
                    foreach (var c in go.components)
                        if (type.IsInstanceOfType(c))
                        {
                            if (go.activeInHierarchy) return c;
                            inactive ??= c;
                        }
            return inactive;
        }

        internal static void Send(Component c, string message)
        {
            var type = c.GetType();
            if (!messages.TryGetValue((type, message), out var method))
            {
                for (var t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                messages[(type, message)] = method;
            }
            if (method == null) return;
            // The return value is discarded, so a Start or other message declared as IEnumerator
            // never runs its body here, unlike Unity, which runs it as a coroutine.
            try { method.Invoke(c, null); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
        }

        // As in Unity, an exception in a message is logged and the game goes on.
        static void LogException(System.Exception e) => Debug.LogError(e.GetType().Name + ": " + e.Message + " " + FirstFrame(e));

        static string FirstFrame(System.Exception e)
        {
            var trace = e.StackTrace ?? "";
            var line = trace.Split('\n')[0].Trim();
            return line.Length > 0 ? "(" + line + ")" : "";
        }

        internal static void Wake(Component c)
        {
            c.awoken = true;
            Send(c, "Awake");
            if (!(c is Behaviour b) || b.enabled) Send(c, "OnEnable");
        }

        internal static void Activate(GameObject go, bool active)
        {
            if (!go.activeSelf) return;
            foreach (var c in go.components.ToArray())
            {
                if (active && !c.awoken) Wake(c);
                else if (c.awoken && (!(c is Behaviour b) || b.enabled)) Send(c, active ? "OnEnable" : "OnDisable");
            }
            foreach (var child in go.transform.children.ToArray()) Activate(child.gameObject, active);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext())
                {
                    coroutines.Remove(co);
                    return;
                }
            }
            catch (System.Exception e)
            {
                coroutines.Remove(co);
                LogException(e);
                return;
            }
            co.frameReady = frame + 1;
            // Only WaitForSeconds and WaitForSecondsRealtime are recognized. Any other yielded
            // value, including a nested IEnumerator or Coroutine, resumes after one frame, unlike
            // Unity, which waits for the nested routine to finish.
            co.timeReady = co.routine.Current is WaitForSeconds wait ? now + wait.seconds : 0;
            co.realReady = co.routine.Current is WaitForSecondsRealtime real ? realNow + real.seconds : 0;
        }

        internal static void Destroy(Object target, float delay)
        {
            if (Object.Alive(target)) doomed.Add((target, now + delay));
        }

        /// <summary>
        /// No OnDestroy message is ever sent, unlike Unity, which calls OnDestroy on the awoken
        /// components of a destroyed object.
        /// </summary>
        static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            if (go.InScene && go.activeInHierarchy && !building)
                foreach (var c in go.components.ToArray())
                    if (c.awoken && (!(c is Behaviour b) || b.enabled)) Send(c, "OnDisable");
            foreach (var child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
            go.transform.SetParentRaw(null);
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            objects.Remove(go);
        }

        static void RemoveComponent(Component c)
        {
            if (c.awoken && c.gameObject.InScene && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled))
                Send(c, "OnDisable");
            c.destroyed = true;
            c.gameObject.components.Remove(c);
        }

        /// <summary>
        /// Copies the object and its children with every component. Fields that point inside the
        /// original point at the copy's counterpart; Awake and OnEnable run at once.
        /// </summary>
        internal static T Clone<T>(T original, Transform parent, Vector3? position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var wasBuilding = building;
            building = true;
            var copy = CopyTree(source, parent, map);
            foreach (var pair in map)
                if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue)
            {
                copy.transform.position = position.Value;
                copy.transform.rotation = rotation;
            }
            building = wasBuilding;
            if (!building && copy.InScene && copy.activeInHierarchy) Activate(copy, true);
            return original is GameObject ? (T)(Object)copy : (T)map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            copy.SetActiveRaw(source.activeSelf);
            if (source.transform is RectTransform) copy.AddComponent<RectTransform>();
            copy.transform.SetParentRaw(parent);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (var c in source.components)
                if (!(c is Transform)) map[c] = copy.AddComponent(c.GetType());
            foreach (var child in source.transform.children)
                CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Outside this assembly only public fields are copied, unlike Unity, which
                    // also copies private fields marked SerializeField.
                    var serialized = t.Assembly == typeof(Engine).Assembly
                        ? f.GetCustomAttribute<NoCopyAttribute>() == null
                        : f.IsPublic;
                    if (!serialized || (f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly) continue;
                    if (TryCopy(f.GetValue(from), map, out var value)) f.SetValue(to, value);
                }
        }

        // Unity serializes values, object references, arrays and lists; other references keep the new
        // component's own.
        static bool TryCopy(object value, Dictionary<Object, Object> map, out object copy)
        {
            copy = value;
            switch (value)
            {
                case null:
                case string _:
                case System.ValueType _:
                    return true;
                case Object o:
                    copy = map.TryGetValue(o, out var mapped) ? mapped : o;
                    return true;
                // Each clone gets its own Material copy here, unlike Unity, where Instantiate
                // keeps the reference to the same material.
                case Material m:
                    copy = new Material(m);
                    return true;
                case System.Array array:
                    var newArray = (System.Array)array.Clone();
                    for (var i = 0; i < array.Length; i++)
                        if (TryCopy(array.GetValue(i), map, out var item)) newArray.SetValue(item, i);
                    copy = newArray;
                    return true;
                case IList list when value.GetType().IsGenericType:
                    var newList = (IList)System.Activator.CreateInstance(value.GetType());
                    foreach (var element in list)
                        newList.Add(TryCopy(element, map, out var e) ? e : element);
                    copy = newList;
                    return true;
                // A plain Serializable class, such as DataManager.GameConfigs, is not copied, so
                // the clone keeps the instance its own initializer made, unlike Unity, which
                // copies such classes by value.
                default:
                    return false;
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float time => (float)Engine.now;
        public static float timeScale { get; set; } = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Out.WriteLine(message);
        public static void LogError(object message) => Engine.Out.WriteLine("Error: " + message);
    }

    public static class Application
    {
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static string loadedLevelName => Engine.activeScene;
        /// <summary>
        /// Only sets a flag that stops Engine.Run, unlike Unity, where the player closes.
        /// </summary>
        public static void Quit() => Engine.QuitRequested = true;
    }

    public static class Screen
    {
        /// <summary>
        /// A stored value with no effect, unlike Unity, which applies it to the device's screen
        /// dimming.
        /// </summary>
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>A load takes effect at the end of the frame.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}
