// Stand-in for the Unity engine's player loop: what the engine does for scripts each frame (Awake and
// OnEnable on add, Start before the first Update, Update, coroutines, Invoke, LateUpdate, OnGUI, Destroy
// at the end of the frame, scene loads), with Time, Application and SceneManager. Lifecycle methods are
// found by name, private ones too, as the engine does. Plain, not Unity rebuilt.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>The host's handle on the frame loop: start/ and the tests drive the game through it.</summary>
    public static class Engine
    {
        internal sealed class PendingInvoke
        {
            public readonly string Method; public float Due; public readonly float Rate;
            public PendingInvoke(string method, float due, float rate) { Method = method; Due = due; Rate = rate; }
        }

        static readonly List<GameObject> sObjects = new List<GameObject>();
        static readonly List<KeyValuePair<Object, float>> sDestroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly ConcurrentQueue<Action> sMainThread = new ConcurrentQueue<Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> sMethods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static readonly List<AsyncOperation> sSceneLoads = new List<AsyncOperation>();
        internal static readonly Stopwatch sClock = Stopwatch.StartNew();

        /// <summary>Unscaled length of one frame, in seconds.</summary>
        public static float FrameTime = 1f / 30f;
        public static bool QuitRequested { get; internal set; }
        /// <summary>Folder that Resources.Load reads; by default the Resources folder beside the build output.</summary>
        public static string ResourcesPath = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources");

        internal static void Register(GameObject go) { lock (sObjects) sObjects.Add(go); }
        internal static void Unregister(GameObject go) { lock (sObjects) sObjects.Remove(go); }
        internal static GameObject[] AllObjects() { lock (sObjects) return sObjects.Where(g => !g.mDestroyed && !g.transform.root.gameObject.mIsAsset).ToArray(); }

        internal static readonly Dictionary<string, Object> sAssets = new Dictionary<string, Object>();
        /// <summary>Hands the game an asset that Resources.Load finds at the path, as a prefab or other asset
        /// in the project would be. A GameObject given here leaves the scene: its scripts don't run and it
        /// is not found or unloaded, only instantiated.</summary>
        public static void AddResource(string path, Object asset)
        {
            sAssets[path] = asset;
            if (asset is GameObject go) go.mIsAsset = true;
        }

        /// <summary>Runs an action on the main thread at the start of the next frame (thread safe).</summary>
        public static void Post(Action action) { sMainThread.Enqueue(action); }
        /// <summary>Counts the fresh starts (Reset); work begun under an older count is not posted.</summary>
        public static int Epoch { get; private set; }
        public static void Post(Action action, int epoch) { if (epoch == Epoch) sMainThread.Enqueue(action); }

        /// <summary>Runs frames until Application.Quit or until maxFrames have run (0: no limit), pacing them in
        /// real time when realTime is set. Returns the number of frames run.</summary>
        public static int Run(int maxFrames = 0, bool realTime = true)
        {
            int frames = 0;
            while (!QuitRequested && (maxFrames <= 0 || frames < maxFrames))
            {
                long start = sClock.ElapsedMilliseconds;
                Step();
                frames++;
                if (realTime)
                {
                    int wait = (int)(FrameTime * 1000) - (int)(sClock.ElapsedMilliseconds - start);
                    if (wait > 0) Thread.Sleep(wait);
                }
            }
            return frames;
        }

        /// <summary>Runs frames until the condition holds or the real-time limit passes; true when it held.</summary>
        public static bool RunUntil(Func<bool> condition, float seconds = 10f)
        {
            long end = sClock.ElapsedMilliseconds + (long)(seconds * 1000);
            while (!condition())
            {
                if (sClock.ElapsedMilliseconds > end) return false;
                Step();
                Thread.Sleep(1);
            }
            return true;
        }

        /// <summary>One frame.</summary>
        public static void Step()
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = FrameTime;
            // deltaTime is always FrameTime times timeScale, even when a frame runs late, unlike
            // Unity, which measures the real time the frame took.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.unscaledTime += FrameTime;
            Time.timeSinceLevelLoad += Time.deltaTime;

            while (sMainThread.TryDequeue(out Action a)) Guard(a);

            List<MonoBehaviour> scripts = Live();
            foreach (MonoBehaviour mb in scripts)
            {
                if (mb.mStarted || !Running(mb)) continue;
                mb.mStarted = true;
                object r = Call(mb, "Start", null);
                if (r is IEnumerator e) StartCoroutine(mb, e);
            }
            // This loop never calls FixedUpdate, unlike Unity, which calls it on the fixed time
            // step; Time.fixedDeltaTime is held here but drives nothing.
            foreach (MonoBehaviour mb in scripts) if (mb.mStarted && Running(mb)) Call(mb, "Update", null);
            foreach (MonoBehaviour mb in scripts) RunInvokes(mb);
            RunCoroutines(scripts);
            foreach (MonoBehaviour mb in scripts) if (mb.mStarted && Running(mb)) Call(mb, "LateUpdate", null);
            // OnGUI is called once per frame here, unlike Unity, which calls it several times a
            // frame (layout, repaint and input events).
            foreach (MonoBehaviour mb in scripts) if (mb.mStarted && Running(mb)) Call(mb, "OnGUI", null);
            GUI.sPressed = null;

            var due = sDestroyQueue.Where(p => p.Value <= Time.time).ToList();
            foreach (var p in due) { sDestroyQueue.Remove(p); p.Key.DestroyNow(); }

            foreach (AsyncOperation op in sSceneLoads.ToArray())
                if (op.allowSceneActivation) { sSceneLoads.Remove(op); SceneManager.Activate(op.mSceneName); op.isDone = true; op.progress = 1f; }
        }

        /// <summary>Destroys every object and clears the loop's state, as a fresh start of the player.</summary>
        public static void Reset()
        {
            foreach (GameObject go in AllObjects()) if (go.transform.parent == null) go.DestroyNow();
            lock (sObjects) sObjects.Clear();
            sDestroyQueue.Clear();
            sSceneLoads.Clear();
            sAssets.Clear();
            Epoch++;
            while (sMainThread.TryDequeue(out _)) { }
            Time.time = Time.unscaledTime = Time.timeSinceLevelLoad = 0f;
            Time.timeScale = 1f;
            Time.frameCount = 0;
            QuitRequested = false;
            SceneManager.sActive = new Scene("");
            Input.Clear();
            GUI.sPressed = null;
        }

        static List<MonoBehaviour> Live()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in AllObjects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.mComponents.ToArray())
                        if (c is MonoBehaviour mb && mb.mAwoken) list.Add(mb);
            return list;
        }
        static bool Running(MonoBehaviour mb) { return !mb.mDestroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

        internal static void ScheduleDestroy(Object obj, float t) { sDestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

        internal static void AwakeAndEnable(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.mDestroyed) return;
            if (!mb.mAwoken) { mb.mAwoken = true; Call(mb, "Awake", null); }
            if (mb.enabled && !mb.mOnEnableCalled && !mb.mDestroyed && mb.gameObject.activeInHierarchy)
            {
                mb.mOnEnableCalled = true;
                Call(mb, "OnEnable", null);
            }
        }
        internal static void EnabledChanged(Behaviour b, bool value)
        {
            if (!(b is MonoBehaviour mb)) return;
            if (value) AwakeAndEnable(mb);
            else Disable(mb);
        }
        internal static void Disable(MonoBehaviour mb)
        {
            if (!mb.mOnEnableCalled) return;
            mb.mOnEnableCalled = false;
            Call(mb, "OnDisable", null);
        }
        internal static void ActivationChanged(GameObject go, bool active)
        {
            foreach (Component c in go.mComponents.ToArray())
            {
                if (!(c is MonoBehaviour mb)) continue;
                if (active) AwakeAndEnable(mb);
                else { Disable(mb); mb.StopAllCoroutines(); mb.mCoroutines.Clear(); }
            }
            foreach (Transform child in go.transform.mChildren.ToArray())
                if (child.gameObject.mActiveSelf) ActivationChanged(child.gameObject, active);
        }
        internal static void BeforeDestroy(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            Disable(mb);
            mb.StopAllCoroutines();
            if (mb.mAwoken) Call(mb, "OnDestroy", null);
        }
        internal static void SceneUnload()
        {
            foreach (GameObject go in AllObjects())
                if (go.transform.parent == null && !go.mKeepOnLoad) go.DestroyNow();
            sDestroyQueue.RemoveAll(p => p.Key.mDestroyed);
        }
        internal static void CallOnAll(string method)
        {
            foreach (MonoBehaviour mb in Live()) Call(mb, method, null);
        }

        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            var key = (type, name, args);
            lock (sMethods)
            {
                if (sMethods.TryGetValue(key, out MethodInfo m)) return m;
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                         .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args && !x.IsGenericMethodDefinition);
                sMethods[key] = m;
                return m;
            }
        }
        static object Call(Object target, string name, object value) { CallByName(target, name, value, out object r); return r; }
        internal static bool CallByName(Object target, string name, object value) { return CallByName(target, name, value, out _); }
        static bool CallByName(Object target, string name, object value, out object result)
        {
            result = null;
            MethodInfo m = value != null ? FindMethod(target.GetType(), name, 1) : null;
            object[] args = null;
            if (m != null) args = new[] { value };
            else m = FindMethod(target.GetType(), name, 0);
            if (m == null && value == null) { m = FindMethod(target.GetType(), name, 1); if (m != null) args = new object[] { null }; }
            if (m == null) return false;
            try { result = m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }
        static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static void RunInvokes(MonoBehaviour mb)
        {
            if (mb.mDestroyed || mb.mInvokes.Count == 0) return;
            foreach (PendingInvoke p in mb.mInvokes.ToArray())
            {
                if (p.Due > Time.time || mb.mDestroyed) continue;
                if (p.Rate < 0f) mb.mInvokes.Remove(p);
                else p.Due += Math.Max(p.Rate, 0.0001f);
                Call(mb, p.Method, null);
            }
        }

        static long sWaitOrder;
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            var c = new Coroutine(owner, routine);
            if (!owner.gameObject.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!"); return c; }
            owner.mCoroutines.Add(c);
            c.Advance();
            return c;
        }
        /// <summary>Resumes the coroutines of all objects whose waits are over: those on seconds in the order
        /// their waits end, ties (and other waits) in the order the waits were started.</summary>
        static void RunCoroutines(List<MonoBehaviour> scripts)
        {
            var ready = new List<Coroutine>();
            foreach (MonoBehaviour mb in scripts)
            {
                mb.mCoroutines.RemoveAll(c => c.mStopped || c.mDone || mb.mDestroyed);
                ready.AddRange(mb.mCoroutines.Where(c => c.Ready()));
            }
            foreach (Coroutine c in ready.OrderBy(c => c.mWait is WaitForSeconds ws ? ws.mUntil : float.MinValue).ThenBy(c => c.mWaitOrder))
            {
                if (c.mStopped || c.mDone || c.mOwner.mDestroyed) continue;
                c.Advance();
                if (c.mDone) c.mOwner.mCoroutines.Remove(c);
            }
        }
        internal static void RunCoroutineStep(Coroutine c)
        {
            try
            {
                if (!c.mRoutine.MoveNext()) { c.mDone = true; return; }
            }
            catch (Exception e) { Debug.LogException(e); c.mDone = true; return; }
            object w = c.mRoutine.Current;
            if (w is IEnumerator nested) w = StartCoroutine(c.mOwner, nested);
            if (w is WaitForSeconds ws) ws.mUntil = Time.time + ws.mSeconds;
            if (w is WaitForSecondsRealtime wr) wr.mUntil = Time.realtimeSinceStartup + wr.mSeconds;
            c.mWait = w;
            c.mWaitFrame = Time.frameCount;
            c.mWaitOrder = ++sWaitOrder;
        }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour mOwner;
        internal readonly IEnumerator mRoutine;
        internal object mWait;
        internal int mWaitFrame;
        internal long mWaitOrder;
        internal bool mDone, mStopped;
        internal string mMethodName;
        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { mOwner = owner; mRoutine = routine; }
        internal void Advance() { Engine.RunCoroutineStep(this); }
        internal bool Ready()
        {
            if (mWaitFrame >= Time.frameCount) return false;
            switch (mWait)
            {
                case null: return true;
                case WaitForSeconds ws: return Time.time >= ws.mUntil;
                case WaitForSecondsRealtime wr: return Time.realtimeSinceStartup >= wr.mUntil;
                case Coroutine c: return c.mDone || c.mStopped;
                case AsyncOperation op: return op.isDone;
                case CustomYieldInstruction cy: return !cy.keepWaiting;
                default: return true;
            }
        }
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float mSeconds; internal float mUntil;
        public WaitForSeconds(float seconds) { mSeconds = seconds; }
    }
    /// <summary>
    /// Ready treats this like any other value, so a coroutine that yields it resumes in the next
    /// frame's coroutine pass, unlike Unity, which resumes it at the end of the same frame after
    /// rendering.
    /// </summary>
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    /// <summary>
    /// No fixed step runs, so a coroutine that yields this resumes in the next frame's coroutine
    /// pass, unlike Unity, which resumes it after the next FixedUpdate.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        internal readonly float mSeconds; internal float mUntil;
        public WaitForSecondsRealtime(float seconds) { mSeconds = seconds; mUntil = Time.realtimeSinceStartup + seconds; }
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < mUntil; } }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> mPredicate;
        public WaitUntil(Func<bool> predicate) { mPredicate = predicate; }
        public override bool keepWaiting { get { return !mPredicate(); } }
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> mPredicate;
        public WaitWhile(Func<bool> predicate) { mPredicate = predicate; }
        public override bool keepWaiting { get { return mPredicate(); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string mSceneName;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// This is plain deltaTime here, unlike Unity, which smooths the value over recent frames.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static int frameCount { get; internal set; }
        public static float realtimeSinceStartup { get { return (float)Engine.sClock.Elapsed.TotalSeconds; } }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Application
    {
        static string sPersistent;
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        internal static void RaiseLog(string message, string stack, LogType type) { logMessageReceived?.Invoke(message, stack, type); }

        public static bool isPlaying { get { return true; } }
        /// <summary>
        /// isEditor, isMobilePlatform, platform and internetReachability are fixed values on any
        /// host, unlike Unity, which reports the real player, device and network.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return false; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        /// <summary>
        /// This value is held but paces nothing, since Run paces frames by Engine.FrameTime, unlike
        /// Unity, which aims the player at this frame rate.
        /// </summary>
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        /// <summary>
        /// version, unityVersion and productName are fixed strings here, unlike Unity, which gives
        /// the project's settings and the engine's own version.
        /// </summary>
        public static string version { get { return "1.0.0"; } }
        public static string unityVersion { get { return "5.3.0"; } }
        public static string productName { get { return "Game"; } }
        public static string dataPath { get { return System.AppContext.BaseDirectory; } }
        public static string streamingAssetsPath { get { return System.IO.Path.Combine(System.AppContext.BaseDirectory, "StreamingAssets"); } }
        public static string temporaryCachePath { get { return System.IO.Path.GetTempPath(); } }
        /// <summary>Where PlayerPrefs and the game's saved files live: $UNITY_PERSISTENT_DATA_PATH, else a
        /// folder beside the build output. The host may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (sPersistent == null)
                    sPersistent = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") ?? System.IO.Path.Combine(System.AppContext.BaseDirectory, "PersistentData");
                System.IO.Directory.CreateDirectory(sPersistent);
                return sPersistent;
            }
            set { sPersistent = value; PlayerPrefs.Reload(); }
        }

        public static void Quit()
        {
            if (Engine.QuitRequested) return;
            Engine.QuitRequested = true;
            Engine.CallOnAll("OnApplicationQuit");
            PlayerPrefs.Save();
        }
        /// <summary>
        /// This only writes the URL to the log, unlike Unity, which opens it with the system's
        /// default handler.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
        public static string loadedLevelName { get { return SceneManagement.SceneManager.GetActiveScene().name; } }
        public static int loadedLevel { get { return SceneManagement.SceneManager.GetActiveScene().buildIndex; } }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
        public static AsyncOperation LoadLevelAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name); }
        public static AsyncOperation LoadLevelAsync(int index) { return SceneManagement.SceneManager.LoadSceneAsync(index.ToString()); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; }
        /// <summary>
        /// The scene's name is read as a number, so Scene("3") gives 3 and Scene("Menu") gives -1,
        /// unlike Unity, which gives the scene's place in the build settings.
        /// </summary>
        public int buildIndex { get { return int.TryParse(name, out int i) ? i : -1; } }
        public bool isLoaded { get { return name != null; } }
    }

    /// <summary>Scenes are not written, so a loaded scene is empty: a load drops every object that
    /// DontDestroyOnLoad did not keep, at the end of the frame.</summary>
    public static class SceneManager
    {
        internal static Scene sActive = new Scene("");
        /// <summary>Every scene asked for since the start, in order.</summary>
        public static readonly List<string> History = new List<string>();
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return sActive; }
        public static void LoadScene(string name) { LoadSceneAsync(name); }
        public static void LoadScene(int index) { LoadSceneAsync(index.ToString()); }
        /// <summary>
        /// The mode is ignored: an Additive load replaces the scene like a Single one and
        /// sceneLoaded always reports Single, unlike Unity, which keeps the scenes already loaded
        /// on an additive load.
        /// </summary>
        public static void LoadScene(string name, LoadSceneMode mode) { LoadSceneAsync(name); }
        public static AsyncOperation LoadSceneAsync(string name)
        {
            History.Add(name);
            var op = new AsyncOperation { mSceneName = name, progress = 0.9f };
            Engine.sSceneLoads.Add(op);
            return op;
        }
        internal static void Activate(string name)
        {
            Engine.SceneUnload();
            sActive = new Scene(name);
            Time.timeSinceLevelLoad = 0f;
            Debug.Log("Scene loaded: " + name);
            sceneLoaded?.Invoke(sActive, LoadSceneMode.Single);
        }
    }
    public enum LoadSceneMode { Single = 0, Additive = 1 }
}
