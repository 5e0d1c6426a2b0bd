// Stands in for DOTween (namespace DG.Tweening): DOTween.To and timeScale, the Ease values the game
// names, and the Tween/Tweener a tween call returns. Tweens advance with the engine's frame loop through
// a hidden "[DOTween]" object (as DOTween keeps its own), by Time.deltaTime times DOTween.timeScale;
// each starts on the frame after it is made (after its delay), taking its start value then, and runs
// its OnComplete at the end. A tween whose target object is destroyed is killed without its callback,
// as is one that DOTween.Kill names by its target or by the id given with SetId.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public enum Ease { Linear, InCubic, OutCubic, OutQuad, OutCirc }

    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public abstract class Tween
    {
        internal float mDelay;
        internal Ease mEase = Ease.OutQuad;
        internal TweenCallback mOnComplete;
        internal object mId;
        internal bool mKilled;
        internal readonly Object mTarget;
        readonly float mDuration;
        readonly Func<Action<float>> mBegin;
        Action<float> mApply;
        float mElapsed;

        /// <summary>begin reads the start value when the tween starts and gives back the setter for an eased 0..1 factor.</summary>
        internal Tween(Object target, float duration, Func<Action<float>> begin)
        {
            mTarget = target;
            mDuration = duration;
            mBegin = begin;
            DOTween.Add(this);
        }

        /// <summary>Moves the tween on by dt seconds; true once it has ended.</summary>
        internal bool Advance(float dt)
        {
            if (mKilled || (!ReferenceEquals(mTarget, null) && mTarget == null)) return true;
            if (mDelay > 0f)
            {
                mDelay -= dt;
                if (mDelay > 0f) return false;
                dt = -mDelay;
                mDelay = 0f;
            }
            if (mApply == null) mApply = mBegin();
            mElapsed += dt;
            float p = mDuration > 0f ? Mathf.Clamp01(mElapsed / mDuration) : 1f;
            mApply(DOTween.Evaluate(mEase, p));
            if (p < 1f) return false;
            if (mOnComplete != null) mOnComplete();
            return true;
        }
    }

    public class Tweener : Tween
    {
        internal Tweener(Object target, float duration, Func<Action<float>> begin) : base(target, duration, begin) { }
    }

    public static class DOTween
    {
        public static float timeScale = 1f;
        static readonly List<Tween> sTweens = new List<Tween>();
        static DOTweenComponent sRunner;

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return new Tweener(null, duration, () =>
            {
                float start = getter();
                return f => setter(start + (endValue - start) * f);
            });
        }

        internal static void Add(Tween t)
        {
            if (sRunner == null)
            {
                var go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                sRunner = go.AddComponent<DOTweenComponent>();
            }
            sTweens.Add(t);
        }

        /// <summary>Kills, without their callbacks, the tweens whose target or id is targetOrId; returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            int count = 0;
            foreach (Tween t in sTweens)
            {
                if (t.mKilled || !(Equals(t.mId, targetOrId) || ReferenceEquals(t.mTarget, targetOrId))) continue;
                t.mKilled = true;
                count++;
            }
            return count;
        }

        internal static void Update(float dt)
        {
            foreach (Tween t in sTweens.ToArray())
            {
                bool done;
                try { done = t.Advance(dt); }
                catch (Exception e) { Debug.LogException(e); done = true; }
                if (done) sTweens.Remove(t);
            }
        }

        internal static void Clear() { sTweens.Clear(); }

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: t -= 1f; return t * t * t + 1f;
                case Ease.OutQuad: return -t * (t - 2f);
                case Ease.OutCirc: t -= 1f; return Mathf.Sqrt(1f - t * t);
                default: return t;
            }
        }
    }

    /// <summary>The hidden object whose Update drives every tween.</summary>
    sealed class DOTweenComponent : MonoBehaviour
    {
        void Update() { DOTween.Update(Time.deltaTime * DOTween.timeScale); }
        void OnDestroy() { DOTween.Clear(); }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.mEase = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.mDelay = delay; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.mOnComplete = action; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.mId = id; return t; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 start = target.position;
                return f => target.position = Snap(Vector3.LerpUnclamped(start, endValue, f), snapping);
            });
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, duration, () =>
            {
                float start = target.position.y;
                return f =>
                {
                    Vector3 p = target.position;
                    p.y = start + (endValue - start) * f;
                    target.position = Snap(p, snapping);
                };
            });
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 start = target.localPosition;
                return f => target.localPosition = Snap(Vector3.LerpUnclamped(start, endValue, f), snapping);
            });
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Quaternion start = target.localRotation, end = Quaternion.Euler(endValue);
                return f => target.localRotation = Quaternion.LerpUnclamped(start, end, f);
            });
        }

        public static Tweener DOOrthoSize(this Camera target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float start = target.orthographicSize;
                return f => target.orthographicSize = start + (endValue - start) * f;
            });
        }

        static Vector3 Snap(Vector3 v, bool snapping)
        {
            return snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v;
        }
    }
}
