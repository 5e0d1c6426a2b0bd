// Stand-in for the Unity engine's rendering, audio, animation, physics and immediate-mode GUI: plain
// components and assets that hold their values (a camera still maps screen to world, an animator
// remembers its state, an audio source whether it plays); nothing is drawn or heard. Plain, not Unity rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Imitates engine assets and components as plain objects that keep their values. Renderers
    /// copy their shared materials the first time `materials` is read. The camera maps between
    /// screen, viewport and world with orthographic math. Audio sources, animators and particle
    /// systems only track whether they play. Physics casts rays against box colliders, and GUI
    /// buttons answer to a label the host presses. Nothing is rendered, heard or simulated.
    /// </summary>
    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
    public class Sprite : Object { }
    public class Mesh : Object { }
    public class Shader : Object
    {
        /// <summary>
        /// Always returns a new shader with the given name, unlike Unity, which returns null for a
        /// shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }
    public class Material : Object
    {
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; mainTexture = source.mainTexture; color = source.color; renderQueue = source.renderQueue; mColors = new Dictionary<string, Color>(source.mColors); mScales = new Dictionary<string, Vector2>(source.mScales); }
        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public Color color { get; set; } = Color.white;
        public int renderQueue { get; set; } = 2000;
        readonly Dictionary<string, Color> mColors = new Dictionary<string, Color>();
        readonly Dictionary<string, Vector2> mScales = new Dictionary<string, Vector2>();
        public Color GetColor(string name) { return mColors.TryGetValue(name, out Color c) ? c : Color.white; }
        public void SetColor(string name, Color value) { mColors[name] = value; }
        public void SetTextureScale(string name, Vector2 scale) { mScales[name] = scale; }
        public Vector2 GetTextureScale(string name) { return mScales.TryGetValue(name, out Vector2 v) ? v : Vector2.one; }
    }

    public class Renderer : Component
    {
        Material[] mShared = { new Material((Shader)null) };
        Material[] mOwn;
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public Material sharedMaterial { get { return mShared.FirstOrDefault(); } set { mShared = new[] { value }; mOwn = null; } }
        public Material[] sharedMaterials { get { return mShared; } set { mShared = value; mOwn = null; } }
        /// <summary>Like the engine, the first read makes this renderer's own copies of the shared materials.</summary>
        public Material[] materials
        {
            get { return mOwn ?? (mOwn = mShared.Select(m => m == null ? null : new Material(m)).ToArray()); }
            set { mOwn = value; }
        }
        public Material material { get { return materials.FirstOrDefault(); } set { mOwn = new[] { value }; } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class MeshFilter : Component { public Mesh mesh { get; set; } public Mesh sharedMesh { get; set; } }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
    /// <summary>Maps between screen and world as an orthographic camera does, through its rect and size.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; } = true;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public float aspect { get { return pixelWidth / Math.Max(1f, pixelHeight); } }
        public float pixelWidth { get { return Screen.width * rect.width; } }
        public float pixelHeight { get { return Screen.height * rect.height; } }

        public static Camera main { get { return allCameras.FirstOrDefault(c => c.CompareTag("MainCamera")); } }
        public static Camera[] allCameras { get { return FindObjectsOfType<Camera>().Where(c => c.enabled).ToArray(); } }
        public static int allCamerasCount { get { return allCameras.Length; } }

        /// <summary>
        /// Uses orthographic math even when orthographic is false and ignores fieldOfView, as
        /// WorldToViewportPoint does too, unlike Unity, which projects through the perspective
        /// frustum for a perspective camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 v = ScreenToViewportPoint(p);
            var local = new Vector3((v.x - 0.5f) * 2f * orthographicSize * aspect, (v.y - 0.5f) * 2f * orthographicSize, p.z);
            return transform.TransformPoint(Vector3.Scale(local, Inverse(transform.lossyScale)));
        }
        public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 local = Vector3.Scale(transform.InverseTransformPoint(p), transform.lossyScale);
            return new Vector3(local.x / (2f * orthographicSize * aspect) + 0.5f, local.y / (2f * orthographicSize) + 0.5f, local.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v) { return ScreenToWorldPoint(ViewportToScreenPoint(v)); }
        public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3((p.x - rect.x * Screen.width) / pixelWidth, (p.y - rect.y * Screen.height) / pixelHeight, p.z); }
        public Vector3 ViewportToScreenPoint(Vector3 v) { return new Vector3(v.x * pixelWidth + rect.x * Screen.width, v.y * pixelHeight + rect.y * Screen.height, v.z); }
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0f)), transform.forward); }
        static Vector3 Inverse(Vector3 s) { return new Vector3(s.x == 0 ? 0 : 1 / s.x, s.y == 0 ? 0 : 1 / s.y, s.z == 0 ? 0 : 1 / s.z); }
    }
    public class Light : Behaviour { }

    public class AudioClip : Object
    {
        public float length { get; set; }
        public int samples { get; set; }
    }
    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
    /// <summary>Plays nothing; keeps its clip, volume and whether it is playing or paused.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public void Play() { isPlaying = clip != null; isPaused = false; }
        public void Stop() { isPlaying = false; isPaused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; isPaused = true; } }
        public void UnPause() { if (isPaused) { isPaused = false; isPlaying = true; } }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
    }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0f; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }
    /// <summary>Evaluates its keys with cubic Hermite segments, as the engine does.</summary>
    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }
        public int length { get { return keys.Length; } }
        public float Evaluate(float t)
        {
            if (keys.Length == 0) return 0f;
            if (t <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
            {
                Keyframe a = keys[i - 1], b = keys[i];
                if (t > b.time) continue;
                float dt = b.time - a.time;
                if (dt <= 0f) return b.value;
                float s = (t - a.time) / dt, s2 = s * s, s3 = s2 * s;
                return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * dt * a.outTangent + (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * dt * b.inTangent;
            }
            return keys[keys.Length - 1].value;
        }
        public static AnimationCurve Linear(float t0, float v0, float t1, float v1)
        {
            float slope = (v1 - v0) / (t1 - t0);
            return new AnimationCurve(new Keyframe(t0, v0, 0, slope), new Keyframe(t1, v1, slope, 0));
        }
        public static AnimationCurve EaseInOut(float t0, float v0, float t1, float v1) { return new AnimationCurve(new Keyframe(t0, v0), new Keyframe(t1, v1)); }
    }

    public class AnimationClip : Object { public float length { get; set; } }
    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }
    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        readonly Dictionary<string, AnimationClip> mOverrides = new Dictionary<string, AnimationClip>();
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public AnimationClip this[string name] { get { mOverrides.TryGetValue(name, out AnimationClip c); return c; } set { mOverrides[name] = value; } }
        public AnimationClip this[AnimationClip clip] { get { return this[clip.name]; } set { this[clip.name] = value; } }
    }
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2 }
    public struct AnimatorStateInfo
    {
        internal string mName; internal float mStarted, mSpeed;
        public bool IsName(string name) { return mName == name || (mName != null && mName.EndsWith("." + name)); }
        public float normalizedTime { get { return (Time.time - mStarted) * mSpeed; } }
        /// <summary>
        /// Always 1, unlike Unity, which gives the length of the state's clip in seconds.
        /// </summary>
        public float length { get { return 1f; } }
        public int fullPathHash { get { return mName == null ? 0 : mName.GetHashCode(); } }
    }
    /// <summary>Plays no animation; remembers the state it was asked to play, its parameters and speed.
    /// A state's normalised time runs one unit per second of game time.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> mParams = new Dictionary<string, object>();
        string mState;
        float mStarted;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public AnimatorCullingMode cullingMode { get; set; }
        public bool applyRootMotion { get; set; }
        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime) { mState = stateName; mStarted = Time.time - normalizedTime; }
        /// <summary>
        /// Switches state at once and ignores transitionDuration, unlike Unity, which blends into
        /// the new state over that time.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName); }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }
        /// <summary>
        /// Ignores the layer, so one state serves every layer, unlike Unity, which tracks a current
        /// state per layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { mName = mState, mStarted = mStarted, mSpeed = speed }; }
        public void SetBool(string name, bool value) { mParams[name] = value; }
        public bool GetBool(string name) { return mParams.TryGetValue(name, out object v) && v is bool b && b; }
        public void SetInteger(string name, int value) { mParams[name] = value; }
        public int GetInteger(string name) { return mParams.TryGetValue(name, out object v) && v is int i ? i : 0; }
        public void SetFloat(string name, float value) { mParams[name] = value; }
        public float GetFloat(string name) { return mParams.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        /// <summary>
        /// The trigger stays set until ResetTrigger, unlike Unity, where a transition that uses the
        /// trigger consumes it.
        /// </summary>
        public void SetTrigger(string name) { mParams[name] = true; }
        public void ResetTrigger(string name) { mParams.Remove(name); }
    }

    /// <summary>Emits nothing; holds its start values and whether it plays.</summary>
    public class ParticleSystem : Component
    {
        public class ShapeModule { public float radius { get; set; } = 1f; public bool enabled { get; set; } = true; }
        public float startSize { get; set; } = 1f;
        public float startSpeed { get; set; } = 5f;
        public float startLifetime { get; set; } = 5f;
        public Color startColor { get; set; } = Color.white;
        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public bool isPlaying { get; private set; }
        public ShapeModule shape { get; } = new ShapeModule();
        public void Play() { Play(true); }
        public void Play(bool withChildren) { isPlaying = true; if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p != this) p.isPlaying = true; }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { isPlaying = false; if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p != this) p.isPlaying = false; }
        /// <summary>
        /// Pauses only this system and sets no paused flag, unlike Unity, whose Pause() also pauses
        /// child systems and reports isPaused.
        /// </summary>
        public void Pause() { isPlaying = false; }
        public void Clear() { }
        public void Simulate(float t) { }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        /// <summary>World-space box used by Physics.RaycastAll.</summary>
        internal virtual bool Hit(Ray ray, float max, out float distance) { distance = 0f; return false; }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;
        /// <summary>
        /// A ray that starts inside the box hits at distance 0, unlike Unity, whose raycasts do not
        /// detect a collider containing the ray's origin.
        /// </summary>
        internal override bool Hit(Ray ray, float max, out float distance)
        {
            Vector3 o = transform.InverseTransformPoint(ray.origin) - center;
            Vector3 d = transform.InverseTransformDirection(ray.direction);
            Vector3 s = transform.lossyScale;
            d = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float half = size[i] / 2f;
                if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < -half || o[i] > half) { distance = 0; return false; } continue; }
                float t1 = (-half - o[i]) / d[i], t2 = (half - o[i]) / d[i];
                tmin = Math.Max(tmin, Math.Min(t1, t2)); tmax = Math.Min(tmax, Math.Max(t1, t2));
            }
            distance = Math.Max(0f, tmin);
            return tmax >= Math.Max(0f, tmin) && distance <= max;
        }
    }
    /// <summary>
    /// Has no Hit override, so rays never hit a sphere here, unlike Unity.
    /// </summary>
    public class SphereCollider : Collider { public float radius { get; set; } = 0.5f; }
    public class Rigidbody : Component { public bool isKinematic { get; set; } public bool useGravity { get; set; } = true; public Vector3 velocity { get; set; } }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
        public float distance { get; internal set; }
        public Vector3 point { get; internal set; }
    }
    /// <summary>Casts against the enabled box colliders of active objects.</summary>
    public static class Physics
    {
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = -1)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
                if (c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && c.Hit(ray, maxDistance, out float d))
                    hits.Add(new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) });
            // Sorted nearest first, whereas Unity gives RaycastAll hits in no guaranteed order.
            return hits.OrderBy(h => h.distance).ToArray();
        }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity, int layerMask = -1)
        {
            RaycastHit[] all = RaycastAll(ray, maxDistance, layerMask);
            hit = all.FirstOrDefault();
            return all.Length > 0;
        }
    }

    /// <summary>Layer names by number: the engine's built-in ones, then any the project asks for, in order.</summary>
    public struct LayerMask
    {
        static readonly List<string> sLayers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public int value;
        /// <summary>
        /// An unknown name is added as a new layer, up to 32 layers, instead of giving -1 as Unity
        /// does for a layer that is not defined.
        /// </summary>
        public static int NameToLayer(string name)
        {
            if (string.IsNullOrEmpty(name)) return -1;
            lock (sLayers)
            {
                int i = sLayers.IndexOf(name);
                if (i >= 0) return i;
                if (sLayers.Count >= 32) return -1;
                sLayers.Add(name);
                return sLayers.Count - 1;
            }
        }
        public static string LayerToName(int layer) { lock (sLayers) return layer >= 0 && layer < sLayers.Count ? sLayers[layer] : ""; }
        public static int GetMask(params string[] names) { int m = 0; foreach (string n in names) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; } return m; }
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; }
    }

    public class GUIStyleState { public Color textColor { get; set; } }
    public class GUIStyle
    {
        public int fontSize { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }
    public sealed class GUILayoutOption { internal GUILayoutOption() { } }
    /// <summary>Immediate-mode GUI draws nothing here. The host presses the buttons with a label by Press:
    /// they answer true for the next OnGUI pass only, as a player's click would.</summary>
    public static class GUI
    {
        internal static string sPressed;
        public static void Press(string text) { sPressed = text; }

        public static Color color { get; set; } = Color.white;
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static bool Button(Rect position, string text) { return text == sPressed; }
    }
    public static class GUILayout
    {
        /// <summary>
        /// Width and Height ignore their argument, and no option changes any layout here.
        /// </summary>
        public static GUILayoutOption Width(float w) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float h) { return new GUILayoutOption(); }
        public static void Label(string text, params GUILayoutOption[] options) { }
        public static bool Button(string text, params GUILayoutOption[] options) { return text == GUI.sPressed; }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
    }
}
