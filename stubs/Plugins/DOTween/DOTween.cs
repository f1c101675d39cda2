// Stand-in for DOTween (DG.Tweening): tweens and sequences, with only the members the game calls,
// interpolating values on the engine's clock. A hidden object kept on scene loads advances every
// tween each frame by Time.deltaTime; it is made again once the engine has been reset.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>Unset is the ease of a tween given none: OutQuad, as in DOTween.</summary>
    public enum Ease { Unset, Linear, OutQuad, InCubic, OutCubic, InQuart, InExpo, OutExpo, OutBack, InOutBack }
    public enum LoopType { Restart, Yoyo }
    public enum PathType { CatmullRom }
    /// <summary>Only orients a mover along its path, which no caller asks for.</summary>
    public enum PathMode { Ignore, Full3D }

    public abstract class Tween
    {
        internal object id, target;
        internal float delay, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease;
        internal bool relative, started, completed, rewound, killed;
        internal TweenCallback onStart, onComplete;

        /// <summary>Seconds of one loop.</summary>
        internal abstract float Length { get; }
        internal float FullLength { get { return loops < 0 ? float.PositiveInfinity : Length * loops; } }
        internal virtual void Startup() { }
        /// <summary>Sets the values for the given seconds into one loop.</summary>
        internal abstract void Apply(float time);

        /// <summary>Moves to the given seconds after the tween was placed (its delay included), raising OnStart
        /// on the first step and OnComplete on reaching the end; answers whether it has ended.</summary>
        internal bool Goto(float time)
        {
            float t = time - delay, len = Length;
            if (t < 0) { Rewind(); return false; }
            if (!started) { started = true; Startup(); if (onStart != null) onStart(); }
            bool end = len <= 0 || (loops >= 0 && t >= len * loops - 1e-5f);
            int i = end ? Math.Max(loops, 1) - 1 : (int)(t / len);
            float local = end ? len : t - i * len;
            if (loopType == LoopType.Yoyo && i % 2 == 1) local = len - local;
            rewound = false;
            Apply(local);
            if (end && !completed) { completed = true; if (onComplete != null) onComplete(); }
            return end;
        }

        /// <summary>Back to the start values (a sequence going round again).</summary>
        internal void Rewind()
        {
            if (!started || rewound) return;
            rewound = true;
            completed = false;
            Apply(0);
        }
    }

    public abstract class Tweener : Tween
    {
        internal float duration;
        internal override float Length { get { return duration; } }
        internal abstract void ApplyFrom(bool isRelative);

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: t -= 1; return t * t * t + 1;
                case Ease.InQuart: return t * t * t * t;
                case Ease.InExpo: return t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1));
                case Ease.OutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
                // Back: overshoots by the usual 1.70158 (1.525 times that both ways) and settles.
                case Ease.OutBack: t -= 1; return t * t * (2.70158f * t + 1.70158f) + 1;
                case Ease.InOutBack: t *= 2; const float s = 1.70158f * 1.525f;
                    if (t < 1) return 0.5f * t * t * ((s + 1) * t - s);
                    t -= 2; return 0.5f * (t * t * ((s + 1) * t + s) + 2);
                default: return t * (2 - t);
            }
        }
    }

    /// <summary>Interpolation and addition (for relative tweens) of each tweened type.</summary>
    static class Ops<T>
    {
        internal static Func<T, T, float, T> lerp;
        internal static Func<T, T, T> add;
    }

    sealed class Tweener<T> : Tweener
    {
        readonly DOGetter<T> getter;
        readonly DOSetter<T> setter;
        readonly Func<T, T, float, T> lerp;
        T start, end;
        bool fromSet;

        internal Tweener(DOGetter<T> getter, DOSetter<T> setter, T end, float duration, Func<T, T, float, T> lerp)
        {
            this.getter = getter; this.setter = setter; this.end = end; this.duration = duration;
            this.lerp = lerp ?? Ops<T>.lerp;
        }

        internal override void Startup()
        {
            start = getter();
            if (relative && !fromSet) end = Ops<T>.add(start, end);
        }

        internal override void Apply(float time) { setter(lerp(start, end, Evaluate(ease, duration > 0 ? time / duration : 1f))); }

        /// <summary>Jumps to the given value now and tweens back to the current one.</summary>
        internal override void ApplyFrom(bool isRelative)
        {
            T now = getter();
            T from = isRelative ? Ops<T>.add(now, end) : end;
            end = now;
            fromSet = true;
            setter(from);
        }
    }

    /// <summary>Tweens played one after another; their own delays are gaps in its timeline.</summary>
    public sealed class Sequence : Tween
    {
        readonly List<Tween> items = new List<Tween>();
        readonly List<float> at = new List<float>();
        float length, last;

        internal override float Length { get { return length; } }

        internal Sequence Add(Tween t)
        {
            DOTween.tweens.Remove(t);
            at.Add(length);
            items.Add(t);
            length += t.delay + t.FullLength;
            return this;
        }

        internal override void Apply(float time)
        {
            if (time < last) for (int i = items.Count - 1; i >= 0; i--) items[i].Rewind();
            last = time;
            for (int i = 0; i < items.Count; i++)
                if (time >= at[i] && !items[i].completed) items[i].Goto(time - at[i]);
        }
    }

    /// <summary>The hidden object whose Update advances the tweens.</summary>
    sealed class DOTweenComponent : MonoBehaviour
    {
        void Update() { DOTween.Advance(Time.deltaTime); }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenComponent driver;

        static DOTween()
        {
            Ops<float>.lerp = (a, b, p) => a + (b - a) * p; Ops<float>.add = (a, b) => a + b;
            Ops<int>.lerp = (a, b, p) => (int)Math.Round(a + (b - a) * p); Ops<int>.add = (a, b) => a + b;
            Ops<Color>.lerp = (a, b, p) => a + (b - a) * p; Ops<Color>.add = (a, b) => a + b;
            Ops<Vector3>.lerp = Vector3.LerpUnclamped; Ops<Vector3>.add = (a, b) => a + b;
            Ops<Quaternion>.lerp = Quaternion.SlerpUnclamped; Ops<Quaternion>.add = (a, b) => a * b;
        }

        internal static T Add<T>(T t) where T : Tween
        {
            if (driver == null)
            {
                tweens.Clear();
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                driver = go.AddComponent<DOTweenComponent>();
            }
            tweens.Add(t);
            return t;
        }

        internal static Tweener To<T>(object target, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp = null)
        {
            return Add(new Tweener<T>(getter, setter, endValue, duration, lerp) { target = target });
        }

        /// <summary>Advances every running tween; one whose target was destroyed is dropped, and one whose getter,
        /// setter or callback throws is killed with a warning, as DOTween's safe mode does.</summary>
        internal static void Advance(float deltaTime)
        {
            foreach (var t in tweens.ToList())
            {
                if (t.killed) continue;
                var o = t.target as UnityEngine.Object;
                if ((object)o != null && o == null) { Remove(t, false); continue; }
                t.elapsed += deltaTime;
                bool end;
                try { end = t.Goto(t.elapsed); }
                catch (Exception e) { Debug.LogWarning("DOTween safe mode: a tween's error was taken care of > " + e.Message); end = true; }
                if (end) Remove(t, false);
            }
        }

        internal static void Remove(Tween t, bool complete)
        {
            if (t.killed) return;
            if (complete && t.loops >= 0) t.Goto(t.delay + t.FullLength);
            t.killed = true;
            tweens.Remove(t);
        }

        static int Kill(Func<Tween, bool> which, bool complete)
        {
            var list = tweens.Where(t => !t.killed && which(t)).ToList();
            foreach (var t in list) Remove(t, complete);
            return list.Count;
        }

        static bool Is(Tween t, object targetOrId) { return targetOrId != null && (Equals(t.id, targetOrId) || Equals(t.target, targetOrId)); }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) { return To(null, getter, setter, endValue, duration); }
        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration) { return To(null, getter, setter, endValue, duration); }
        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration) { return To(null, getter, setter, endValue, duration); }
        public static Sequence Sequence() { return Add(new Sequence()); }

        /// <summary>Kills the tweens with this id or target (completing them first if asked); answers how many.</summary>
        public static int Kill(object targetOrId, bool complete = false) { return Kill(t => Is(t, targetOrId), complete); }
        public static int KillAll() { return Kill(t => true, false); }
        public static bool IsTweening(object targetOrId) { return tweens.Any(t => !t.killed && Is(t, targetOrId)); }
    }

    public static class TweenSettingsExtensions
    {
        public static Sequence Append(this Sequence s, Tween t) { return s.Add(t); }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { return t.SetLoops(loops, LoopType.Restart); }
        /// <summary>-1 loops forever.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween { t.relative = isRelative; return t; }
        public static T From<T>(this T t, bool isRelative = false) where T : Tweener { t.ApplyFrom(isRelative); return t; }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { t.onStart = action; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class TweenExtensions
    {
        /// <summary>Seconds of all its loops, its delay left out.</summary>
        public static float Duration(this Tween t) { return t.FullLength; }
        public static void Kill(this Tween t) { DOTween.Remove(t, false); }
        /// <summary>Tweens play from the frame after they are made; none is ever paused.</summary>
        public static T Play<T>(this T t) where T : Tween { return t; }
    }
}
