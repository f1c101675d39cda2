// Stand-in for DOTween's shortcut extensions (DG.Tweening) on the engine's types and on 2D Toolkit's
// sprites and text meshes, with only the ones the game calls. Each tween's target is the object it
// is called on, so DOTween.Kill and DOKill find it by that object.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration) { return DOTween.To(t, () => t.position, v => t.position = v, endValue, duration); }
        public static Tweener DOMoveX(this Transform t, float endValue, float duration) { return Axis(t, () => t.position, v => t.position = v, 0, endValue, duration); }
        public static Tweener DOMoveY(this Transform t, float endValue, float duration) { return Axis(t, () => t.position, v => t.position = v, 1, endValue, duration); }
        public static Tweener DOMoveZ(this Transform t, float endValue, float duration) { return Axis(t, () => t.position, v => t.position = v, 2, endValue, duration); }
        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration) { return DOTween.To(t, () => t.localPosition, v => t.localPosition = v, endValue, duration); }
        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration) { return Axis(t, () => t.localPosition, v => t.localPosition = v, 0, endValue, duration); }
        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration) { return Axis(t, () => t.localPosition, v => t.localPosition = v, 1, endValue, duration); }
        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration) { return DOTween.To(t, () => t.localScale, v => t.localScale = v, endValue, duration); }
        public static Tweener DOScale(this Transform t, float endValue, float duration) { return t.DOScale(new Vector3(endValue, endValue, endValue), duration); }
        public static Tweener DOScaleX(this Transform t, float endValue, float duration) { return Axis(t, () => t.localScale, v => t.localScale = v, 0, endValue, duration); }
        public static Tweener DOScaleY(this Transform t, float endValue, float duration) { return Axis(t, () => t.localScale, v => t.localScale = v, 1, endValue, duration); }
        /// <summary>Turns the shortest way to the given euler angles.</summary>
        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration) { return DOTween.To(t, () => t.rotation, q => t.rotation = q, Quaternion.Euler(endValue), duration); }
        public static Tweener DOFieldOfView(this Camera c, float endValue, float duration) { return DOTween.To(c, () => c.fieldOfView, f => c.fieldOfView = f, endValue, duration); }
        public static int DOKill(this Component c, bool complete = false) { return DOTween.Kill(c, complete); }

        static Tweener Axis(Transform t, DOGetter<Vector3> get, DOSetter<Vector3> set, int axis, float endValue, float duration)
        {
            return DOTween.To(t, () => get()[axis], f => { var v = get(); v[axis] = f; set(v); }, endValue, duration);
        }

        /// <summary>Shakes in the board's x-y plane: vibrato turns a second, each about opposite the last
        /// (randomness degrees off), the strength fading to nothing, back at the start at the end.</summary>
        public static Tweener DOShakePosition(this Transform t, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool snapping = false)
        {
            int n = Math.Max(2, (int)(vibrato * duration));
            var offsets = new Vector3[n + 1];
            float angle = UnityEngine.Random.Range(0f, 360f);
            for (int i = 1; i < n; i++)
            {
                angle += 180f + UnityEngine.Random.Range(-randomness, randomness);
                offsets[i] = new Vector3(Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad), 0) * (strength * (1f - (float)i / n));
            }
            var tw = DOTween.To(t, () => t.position, v => t.position = snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v, Vector3.zero, duration,
                (a, b, p) => { float f = p * n; int i = Math.Min((int)f, n - 1); return a + Vector3.LerpUnclamped(offsets[i], offsets[i + 1], f - i); });
            return tw.SetEase(Ease.Linear);
        }

        /// <summary>Moves at an even speed along a Catmull-Rom curve from the current position through the
        /// points, each curve piece measured in `resolution` steps.</summary>
        public static Tweener DOPath(this Transform t, Vector3[] path, float duration, PathType pathType, PathMode pathMode, int resolution = 10)
        {
            // The pathType and pathMode arguments are ignored, so the move always follows the
            // Catmull-Rom curve. With PathType.Linear, DOTween would go in straight lines from
            // point to point instead.
            return DOTween.To(t, () => t.position, v => t.position = v, path[path.Length - 1], duration, (a, b, p) => OnPath(a, path, p, resolution));
        }

        static Vector3 OnPath(Vector3 from, Vector3[] path, float p, int resolution)
        {
            var w = new List<Vector3> { from, from };
            w.AddRange(path);
            w.Add(path[path.Length - 1]);
            int n = path.Length * resolution;
            var d = new float[n + 1];
            for (int k = 1; k <= n; k++) d[k] = d[k - 1] + Vector3.Distance(Spline(w, (k - 1f) / resolution), Spline(w, (float)k / resolution));
            float goal = p * d[n];
            int i = 1;
            while (i < n && d[i] < goal) i++;
            float f = d[i] > d[i - 1] ? (goal - d[i - 1]) / (d[i] - d[i - 1]) : 0f;
            return Spline(w, (i - 1 + f) / resolution);
        }

        static Vector3 Spline(List<Vector3> w, float u)
        {
            int s = Math.Min((int)u, w.Count - 4);
            float t = u - s;
            Vector3 p0 = w[s], p1 = w[s + 1], p2 = w[s + 2], p3 = w[s + 3];
            return 0.5f * (2f * p1 + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (t * t) + (3f * p1 - p0 - 3f * p2 + p3) * (t * t * t));
        }
    }

    public static class ShortcutExtensionsTk2d
    {
        public static Tweener DOColor(this tk2dBaseSprite s, Color endValue, float duration) { return DOTween.To(s, () => s.color, c => s.color = c, endValue, duration); }
        public static Tweener DOFade(this tk2dBaseSprite s, float endValue, float duration)
        {
            return DOTween.To(s, () => s.color.a, a => { var c = s.color; c.a = a; s.color = c; }, endValue, duration);
        }
        public static Tweener DOFade(this tk2dTextMesh m, float endValue, float duration)
        {
            return DOTween.To(m, () => m.color.a, a => { var c = m.color; c.a = a; m.color = c; }, endValue, duration);
        }
    }
}
