// Stand-in for the DOTween tweening plug-in (namespace DG.Tweening): a small working replacement
// written from the scripts' calls only. Sequences (Append, PrependInterval, SetLoops, SetEase, Play,
// Kill), shortcut tweens on Transform, Material, RectTransform, Image and Text, DOKill by target.
// Tweens advance each frame in scaled time, driven by a hidden "[DOTween]" object.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease { Linear, OutQuad, OutBack }

    public enum LoopType { Restart, Yoyo }

    /// <summary>Anything that plays over time: a Tweener (one value) or a Sequence.</summary>
    public abstract class Tween
    {
        internal float delay, duration;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease;
        internal AnimationCurve curve;
        internal object target;
        internal bool killed, nested;
        float raw;
        int loop;

        internal Tween(object target, float duration, Ease ease)
        {
            this.target = target;
            this.duration = duration;
            this.ease = ease;
            DOTween.Add(this);
        }

        internal virtual void Stop() { killed = true; }

        internal virtual bool Began => true;

        // A tween whose target object was destroyed dies with it.
        internal bool Dead => target is UnityEngine.Object o && o == null;

        internal abstract void Goto(float eased);

        internal virtual void Rewind() { }

        internal float Map(float f) => curve != null ? curve.Evaluate(f) : DOTween.Evaluate(ease, f);

        // Inside a sequence: place the tween at local time t (clamped to its span).
        internal void Seek(float t) => Goto(Map(duration > 0 ? Mathf.Clamp01(t / duration) : 1f));

        // Playing by itself: delay, then loops.
        internal void Advance(float dt)
        {
            if (delay > 0) { float w = Math.Min(delay, dt); delay -= w; dt -= w; if (delay > 0 || dt <= 0) return; }
            while (true)
            {
                float step = Math.Min(dt, duration - raw);
                raw += step; dt -= step;
                float f = duration > 0 ? raw / duration : 1f;
                Goto(Map(loopType == LoopType.Yoyo && (loop & 1) == 1 ? 1f - f : f));
                if (raw < duration) return;
                if (++loop == loops || duration <= 0) { Stop(); return; }
                raw = 0;
                if (loopType == LoopType.Restart) Rewind();
                if (dt <= 0) return;
            }
        }
    }

    /// <summary>A tween of one value; its start value is read when it begins playing.</summary>
    public sealed class Tweener : Tween
    {
        readonly Func<Action<float>> begin;
        Action<float> set;

        internal Tweener(object target, float duration, Func<Action<float>> begin) : base(target, duration, Ease.OutQuad)
        {
            this.begin = begin;
        }

        internal override bool Began => set != null;

        internal override void Goto(float eased)
        {
            if (set == null) set = begin();
            set(eased);
        }
    }

    /// <summary>Tweens played one after another, with an optional leading wait.</summary>
    public sealed class Sequence : Tween
    {
        readonly List<Tween> items = new List<Tween>();
        readonly List<float> starts = new List<float>();
        float cur;

        internal Sequence() : base(null, 0f, Ease.Linear) { }

        public Sequence Append(Tween t)
        {
            t.nested = true;
            items.Add(t);
            starts.Add(duration + t.delay);
            duration += t.delay + t.duration;
            return this;
        }

        public Sequence PrependInterval(float interval)
        {
            for (int i = 0; i < starts.Count; i++) starts[i] += interval;
            duration += interval;
            return this;
        }

        internal override void Stop()
        {
            base.Stop();
            foreach (Tween t in items) t.Stop();
        }

        // Moves the sequence time from where it was to the new place: every item whose span the move
        // crosses is set, in play order (backwards when going back), so values chain correctly.
        internal override void Goto(float eased)
        {
            float p = eased * duration, lo = Math.Min(cur, p), hi = Math.Max(cur, p);
            bool fwd = p >= cur, alive = items.Count == 0;
            for (int k = 0; k < items.Count; k++)
            {
                int i = fwd ? k : items.Count - 1 - k;
                Tween t = items[i];
                if (!t.killed && t.Dead) t.Stop();
                if (t.killed) continue;
                alive = true;
                if (starts[i] <= hi && starts[i] + t.duration >= lo) t.Seek(p - starts[i]);
            }
            cur = p;
            if (!alive) Stop();
        }

        // Restart loop: put every begun item back to its start value, last first.
        internal override void Rewind()
        {
            for (int i = items.Count - 1; i >= 0; i--)
                if (!items[i].killed && items[i].Began) items[i].Seek(0f);
            cur = 0f;
        }
    }

    /// <summary>Like the plug-in, Kill and Play on a tween that was never made do nothing.</summary>
    public static class TweenExtensions
    {
        public static void Kill(this Tween t) => t?.Stop();
        public static void Play(this Tween t) { } // tweens play on their own
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; t.curve = null; return t; }

        public static T SetEase<T>(this T t, AnimationCurve curve) where T : Tween { t.curve = curve; return t; }

        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops; return t; }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }

        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
    }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static Runner runner;

        public static Sequence Sequence() => new Sequence();

        internal static void Add(Tween t)
        {
            if (runner == null)
            {
                tweens.Clear(); // the old runner was destroyed (engine reset): its tweens went with it
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<Runner>();
            }
            tweens.Add(t);
        }

        internal static Tweener To(object target, float duration, Func<Action<float>> begin) => new Tweener(target, duration, begin);

        internal static float Lerp(float a, float b, float e) => a + (b - a) * e;

        internal static float Evaluate(Ease ease, float f)
        {
            switch (ease)
            {
                case Ease.OutQuad: return f * (2f - f);
                case Ease.OutBack: f -= 1f; return 1f + 2.70158f * f * f * f + 1.70158f * f * f;
                default: return f;
            }
        }

        internal static void Kill(object target)
        {
            foreach (Tween t in tweens) if (ReferenceEquals(t.target, target)) t.Stop();
        }

        internal static void Update(float dt)
        {
            if (dt <= 0) return;
            foreach (Tween t in tweens.ToArray())
            {
                if (t.killed || t.nested) continue;
                if (t.Dead) t.Stop(); else t.Advance(dt);
            }
            tweens.RemoveAll(t => t.killed);
        }

        sealed class Runner : MonoBehaviour
        {
            void Update() { DOTween.Update(Time.deltaTime); }
        }
    }

    /// <summary>Shortcut tweens on Transform and Material, and DOKill on any component.</summary>
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform t, Vector3 end, float duration) =>
            DOTween.To(t, duration, () => { Vector3 a = t.localScale; return e => t.localScale = a + (end - a) * e; });

        public static Tweener DOScaleX(this Transform t, float end, float duration) =>
            DOTween.To(t, duration, () => { float a = t.localScale.x; return e => { Vector3 s = t.localScale; s.x = DOTween.Lerp(a, end, e); t.localScale = s; }; });

        public static Tweener DOScaleY(this Transform t, float end, float duration) =>
            DOTween.To(t, duration, () => { float a = t.localScale.y; return e => { Vector3 s = t.localScale; s.y = DOTween.Lerp(a, end, e); t.localScale = s; }; });

        public static Tweener DOMove(this Transform t, Vector3 end, float duration) =>
            DOTween.To(t, duration, () => { Vector3 a = t.position; return e => t.position = a + (end - a) * e; });

        public static Tweener DOMoveY(this Transform t, float end, float duration) =>
            DOTween.To(t, duration, () => { float a = t.position.y; return e => { Vector3 p = t.position; p.y = DOTween.Lerp(a, end, e); t.position = p; }; });

        public static Tweener DOColor(this Material m, Color end, float duration) =>
            DOTween.To(m, duration, () =>
            {
                Color a = m.color;
                return e => m.color = new Color(DOTween.Lerp(a.r, end.r, e), DOTween.Lerp(a.g, end.g, e), DOTween.Lerp(a.b, end.b, e), DOTween.Lerp(a.a, end.a, e));
            });

        public static Tweener DOFade(this Material m, float end, float duration) =>
            DOTween.To(m, duration, () => { float a = m.color.a; return e => { Color c = m.color; c.a = DOTween.Lerp(a, end, e); m.color = c; }; });

        /// <summary>Kills every tween (also inside sequences) whose target is this component.</summary>
        public static void DOKill(this Component target) => DOTween.Kill(target);
    }

    /// <summary>Shortcut tweens on UI: RectTransform anchors and Image/Text fades.</summary>
    public static class ShortcutExtensions46
    {
        public static Tweener DOAnchorPos(this RectTransform t, Vector2 end, float duration, bool snapping = false) =>
            DOTween.To(t, duration, () =>
            {
                Vector2 a = t.anchoredPosition;
                return e =>
                {
                    Vector2 p = new Vector2(DOTween.Lerp(a.x, end.x, e), DOTween.Lerp(a.y, end.y, e));
                    t.anchoredPosition = snapping ? new Vector2((float)Math.Round(p.x), (float)Math.Round(p.y)) : p;
                };
            });

        public static Tweener DOAnchorPosX(this RectTransform t, float end, float duration) =>
            DOTween.To(t, duration, () => { float a = t.anchoredPosition.x; return e => { Vector2 p = t.anchoredPosition; p.x = DOTween.Lerp(a, end, e); t.anchoredPosition = p; }; });

        public static Tweener DOAnchorPosY(this RectTransform t, float end, float duration) =>
            DOTween.To(t, duration, () => { float a = t.anchoredPosition.y; return e => { Vector2 p = t.anchoredPosition; p.y = DOTween.Lerp(a, end, e); t.anchoredPosition = p; }; });

        /// <summary>Fades an Image or a Text (its color alpha).</summary>
        public static Tweener DOFade(this Graphic g, float end, float duration) =>
            DOTween.To(g, duration, () => { float a = g.color.a; return e => { Color c = g.color; c.a = DOTween.Lerp(a, end, e); g.color = c; }; });
    }
}
