// Stand-in for DOTween (DG.Tweening): the Transform shortcuts that the game's scripts call, with
// SetEase and SetDelay. A tween runs from where its value is when it starts to the end value over the
// duration, ticked each frame by a component on an object that survives loads. Every ease is linear.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        OutSine,
        InOutBack,
        InOutBounce,
        OutBounce
    }

    public class Tweener
    {
        static readonly List<Tweener> running = new List<Tweener>();
        static GameObject ticker;
        readonly Transform target;
        readonly Func<Vector3> get;
        readonly Action<Vector3> set;
        readonly Vector3 end;
        readonly bool[] axes;
        readonly float duration;
        float delay, elapsed;
        bool started;
        Vector3 from;

        internal Tweener(Transform target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration, params int[] axes)
        {
            this.target = target;
            this.get = get;
            this.set = set;
            this.end = end;
            this.duration = duration;
            this.axes = new bool[3];
            foreach (int axis in axes.Length == 0 ? new[] { 0, 1, 2 } : axes)
            {
                this.axes[axis] = true;
            }
            if (duration <= 0)
            {
                Apply(1);
                return;
            }
            if (ticker == null || ticker.destroyed)
            {
                running.Clear();
                ticker = new GameObject("[DOTween]");
                ticker.AddComponent<DOTweenComponent>();
                UnityEngine.Object.DontDestroyOnLoad(ticker);
            }
            running.Add(this);
        }

        public Tweener SetEase(Ease ease)
        {
            return this;
        }

        public Tweener SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }

        void Apply(float t)
        {
            if (!started)
            {
                from = get();
                started = true;
            }
            Vector3 value = get();
            for (int axis = 0; axis < 3; axis++)
            {
                if (axes[axis])
                {
                    value[axis] = Mathf.Lerp(from[axis], end[axis], t);
                }
            }
            set(value);
        }

        internal static void Tick()
        {
            foreach (Tweener tween in running.ToArray())
            {
                tween.elapsed += Time.deltaTime;
                if (tween.target.destroyed || tween.target.gameObject.destroyed)
                {
                    running.Remove(tween);
                }
                else if (tween.elapsed > tween.delay)
                {
                    float t = (tween.elapsed - tween.delay) / tween.duration;
                    tween.Apply(t);
                    if (t >= 1)
                    {
                        running.Remove(tween);
                    }
                }
            }
        }
    }

    class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            Tweener.Tick();
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// The snapping argument is ignored here, whereas in DOTween true rounds the tweened values
        /// to whole numbers.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, () => target.position, v => target.position = v, endValue, duration);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, () => target.position, v => target.position = v, new Vector3(endValue, 0, 0), duration, 0);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, () => target.position, v => target.position = v, new Vector3(0, endValue, 0), duration, 1);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, () => target.localPosition, v => target.localPosition = v, new Vector3(endValue, 0, 0), duration, 0);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, () => target.localPosition, v => target.localPosition = v, new Vector3(0, endValue, 0), duration, 1);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            // Euler angles are lerped component by component here, so 350 to 10 turns through 180.
            // DOTween's default rotate mode takes the shorter way round.
            return new Tweener(target, () => target.eulerAngles, v => target.eulerAngles = v, endValue, duration);
        }
    }
}
