/*
 * Stand-in for the DOTween animation library (DG.Tweening): a tween moves its value to the end
 * over its duration in game time, driven by a small runner component on the tweened object.
 */
using System.Collections;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear, OutBack, InOutBack }

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public class Tweener
    {
        internal Ease ease;
    }

    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// The ease is stored but never read, so every tween moves linearly; DOTween shapes the
        /// motion by the ease, with OutQuad as its default.
        /// </summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tweener { t.ease = ease; return t; }
    }

    internal class TweenRunner : MonoBehaviour { }

    public static class ShortcutExtensions
    {
        private static Tweener Run(Transform target, float duration, System.Action<float> apply)
        {
            Tweener tw = new Tweener();
            TweenRunner runner = target.gameObject.GetComponent<TweenRunner>() ?? target.gameObject.AddComponent<TweenRunner>();
            // An inactive object jumps straight to the end value; DOTween animates it over the
            // duration anyway.
            if (duration <= 0f || !target.gameObject.activeInHierarchy) { apply(1f); return tw; }
            runner.StartCoroutine(Animate(duration, apply));
            return tw;
        }

        private static IEnumerator Animate(float duration, System.Action<float> apply)
        {
            float start = Time.time;
            while (Time.time - start < duration)
            {
                apply((Time.time - start) / duration);
                yield return null;
            }
            apply(1f);
        }

        private static Vector3 Lerp(Vector3 a, Vector3 b, float k) { return a + (b - a) * k; }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 from = target.position;
            return Run(target, duration, k => target.position = Lerp(from, endValue, k));
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            Vector3 from = target.localPosition;
            return Run(target, duration, k => target.localPosition = new Vector3(from.x, from.y + (endValue - from.y) * k, from.z));
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Vector3 from = target.localEulerAngles;
            return Run(target, duration, k => target.localEulerAngles = Lerp(from, endValue, k));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.localScale;
            return Run(target, duration, k => target.localScale = Lerp(from, endValue, k));
        }

        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            Vector3 from = target.position;
            // The position is held at its start, and the strength, vibrato, randomness and fadeOut
            // arguments are ignored; DOTween shakes the object randomly around its start.
            return Run(target, duration, k => target.position = from);
        }
    }
}
