// Stand-in for DOTween (DG.Tweening), which no registry serves: the tweens, sequences and eases
// that the game scripts call. Tweens change their targets' values over the stand-in's frames and
// callbacks fire at their times.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Only the eases the game scripts use are listed here; DOTween's Ease enum has many more.
    /// </summary>
    public enum Ease { Linear, OutSine, InQuad, OutQuad, InCirc, OutCirc, InBack, OutBack }

    public class Tween
    {
        internal object target;
        internal float duration, delay, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal Func<Action<float>> setup;
        internal Action<float> apply;
        internal Action onComplete;
        internal bool killed, completed;
        public float easeOvershootOrAmplitude = 1.70158f;

        internal Tween() { DOTween.active.Add(this); }

        internal virtual float Duration { get { return delay + duration; } }

        // Moves the tween to a time on its own timeline (delay included); true once it has ended.
        internal virtual bool Goto(float time)
        {
            if (killed || completed) return completed;
            elapsed = time;
            if (time < delay) return false;
            if (apply == null && setup != null) apply = setup();
            var t = duration <= 0 ? 1 : Math.Min(1, (time - delay) / duration);
            apply?.Invoke(Evaluate(t));
            if (time < Duration) return false;
            completed = true;
            onComplete?.Invoke();
            return true;
        }

        private float Evaluate(float t)
        {
            var s = easeOvershootOrAmplitude;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InQuad: return t * t;
                case Ease.InCirc: return 1 - (float)Math.Sqrt(1 - t * t);
                case Ease.OutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
                case Ease.InBack: return (s + 1) * t * t * t - s * t * t;
                case Ease.OutBack: return 1 + (s + 1) * (float)Math.Pow(t - 1, 3) + s * (float)Math.Pow(t - 1, 2);
                default: return 1 - (1 - t) * (1 - t);
            }
        }
    }

    public class Tweener : Tween { }

    public class Sequence : Tween
    {
        private readonly List<KeyValuePair<float, Tween>> _children = new List<KeyValuePair<float, Tween>>();
        private float _intervals, _lastStart;

        internal Sequence() { ease = Ease.Linear; }

        internal override float Duration
        {
            get
            {
                var end = _intervals;
                foreach (var child in _children) end = Math.Max(end, child.Key + child.Value.Duration);
                return delay + end;
            }
        }

        internal Sequence Add(float at, Tween tween)
        {
            DOTween.active.Remove(tween);
            _children.Add(new KeyValuePair<float, Tween>(at, tween));
            _lastStart = at;
            return this;
        }

        internal override bool Goto(float time)
        {
            if (killed || completed) return completed;
            foreach (var child in _children.ToArray())
                if (time - delay >= child.Key) child.Value.Goto(time - delay - child.Key);
            return base.Goto(time);
        }

        public Sequence Append(Tween tween) { return Add(Duration - delay, tween); }
        public Sequence Join(Tween tween) { return Add(_lastStart, tween); }
        public Sequence Insert(float atPosition, Tween tween) { return Add(atPosition, tween); }
        public Sequence AppendInterval(float interval) { _intervals = Duration - delay + interval; return this; }
        public Sequence AppendCallback(TweenCallback callback) { return Add(Duration - delay, DOTween.Callback(callback)); }
        public Sequence InsertCallback(float atPosition, TweenCallback callback) { return Add(atPosition, DOTween.Callback(callback)); }
    }

    public delegate void TweenCallback();

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();

        public static Sequence Sequence() { return new Sequence(); }

        internal static Tween Callback(TweenCallback callback) { return new Tweener { onComplete = () => callback() }; }

        internal static Tweener To(object target, float duration, Func<Action<float>> setup)
        {
            return new Tweener { target = target, duration = duration, setup = setup };
        }

        internal static void Update(float deltaTime)
        {
            foreach (var tween in active.ToArray())
                if (tween.Goto(tween.elapsed + deltaTime) || tween.killed) active.Remove(tween);
        }

        internal static void KillAll()
        {
            foreach (var tween in active) tween.killed = true;
            active.Clear();
        }

        internal static int Kill(object target)
        {
            var killed = active.FindAll(tween => tween.target == target);
            foreach (var tween in killed) { tween.killed = true; active.Remove(tween); }
            return killed.Count;
        }
    }

    public static class DOVirtual
    {
        public static Tweener Float(float from, float to, float duration, Action<float> onVirtualUpdate)
        {
            return DOTween.To(null, duration, () => t => onVirtualUpdate(from + (to - from) * t));
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween { tween.ease = ease; return tween; }
        public static T SetDelay<T>(this T tween, float delay) where T : Tween { tween.delay = delay; return tween; }
        /// <summary>
        /// Ignores recyclable and returns the tween unchanged, whereas DOTween uses this flag to
        /// mark the tween for reuse from its pool.
        /// </summary>
        public static T SetRecyclable<T>(this T tween, bool recyclable) where T : Tween { return tween; }
        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween { tween.onComplete = () => action(); return tween; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(target, duration, () => { var from = target.localScale; return t => target.localScale = Vector3.LerpUnclamped(from, endValue, t); });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(Vector3.one * endValue, duration);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(target, duration, () => { var from = target.position; return t => target.position = Vector3.LerpUnclamped(from, endValue, t); });
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
        {
            return DOTween.To(target, duration, () => { var from = target.position.x; return t => { var p = target.position; p.x = from + (endValue - from) * t; target.position = p; }; });
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
        {
            return DOTween.To(target, duration, () => { var from = target.position.y; return t => { var p = target.position; p.y = from + (endValue - from) * t; target.position = p; }; });
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(target, duration, () => { var from = target.eulerAngles; return t => target.eulerAngles = Vector3.LerpUnclamped(from, endValue, t); });
        }

        // Shakes the scale by punch, dying out towards the end, and comes back to where it began.
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            // Elasticity goes unused here: the scale swings evenly about its start and dies out
            // linearly, while DOTween uses elasticity to set how far it swings back past the
            // start.
            return DOTween.To(target, duration, () =>
            {
                var from = target.localScale;
                return t => target.localScale = from + punch * ((float)Math.Sin(t * vibrato * Math.PI) * (1 - t));
            }).SetEase(Ease.Linear);
        }

        /// <summary>
        /// The complete flag is ignored, so the target's tweens stop where they stand; DOTween,
        /// given complete true, first sends them to their end before killing them.
        /// </summary>
        public static int DOKill(this Transform target, bool complete = false)
        {
            return DOTween.Kill(target);
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return DOTween.To(target, duration, () => { var from = target.color.a; return t => target.color = new Color(target.color.r, target.color.g, target.color.b, from + (endValue - from) * t); });
        }

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return DOTween.To(target, duration, () => { var from = target.color; return t => target.color = Color.LerpUnclamped(from, endValue, t); });
        }

        public static Tweener DOFade(this TMPro.TextMeshPro target, float endValue, float duration)
        {
            return DOTween.To(target, duration, () => { var from = target.color.a; return t => target.color = new Color(target.color.r, target.color.g, target.color.b, from + (endValue - from) * t); });
        }
    }
}
