// Stand-in for the tweening library (DG.Tweening): the DO... extension methods that src/ calls,
// interpolating linearly over the engine stand-in's game time. Written from the callers; not the library.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        public float Duration;
        public float Elapsed;
        public Action<float> Apply;
        public TweenCallback On_Complete;

        public void Kill()
        {
            Tween_Runner.Active.Remove(this);
        }
    }

    public class Tweener : Tween
    {
    }

    /// <summary>Moves every live tween on each frame of the engine stand-in's loop.</summary>
    public static class Tween_Runner
    {
        public static List<Tween> Active = new List<Tween>();

        public static void Update(float seconds)
        {
            foreach (Tween tween in Active.ToArray())
            {
                if (!Active.Contains(tween))
                {
                    continue;
                }
                tween.Elapsed += seconds;
                // Progress grows linearly with elapsed time and no easing is applied, whereas
                // DOTween eases tweens with OutQuad by default.
                float progress = tween.Duration <= 0 ? 1 : Math.Min(1, tween.Elapsed / tween.Duration);
                if (!Frame_Loop.Guard(() => tween.Apply(progress)) || progress >= 1)
                {
                    Active.Remove(tween);
                }
                // The OnComplete callback runs once the tween has been removed, so a callback that
                // starts a new tween on the same target is not cut off by this one.
                if (progress >= 1 && tween.On_Complete != null)
                {
                    Frame_Loop.Guard(() => tween.On_Complete());
                }
            }
        }

        public static void Kill_All()
        {
            Active.Clear();
        }

        public static Tweener Start(float duration, Action<float> apply)
        {
            Tweener tween = new Tweener { Duration = duration, Apply = apply };
            Active.Add(tween);
            return tween;
        }

        /// <summary>From a to b; exactly b at the end.</summary>
        public static float Lerp(float a, float b, float progress)
        {
            return progress >= 1 ? b : a + (b - a) * progress;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float progress)
        {
            return new Vector3(Lerp(a.x, b.x, progress), Lerp(a.y, b.y, progress), Lerp(a.z, b.z, progress));
        }

        public static Color Lerp(Color a, Color b, float progress)
        {
            return new Color(Lerp(a.r, b.r, progress), Lerp(a.g, b.g, progress), Lerp(a.b, b.b, progress), Lerp(a.a, b.a, progress));
        }
    }

    public static class Tween_Shortcuts
    {
        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.On_Complete = action;
            return tween;
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            // Only the alpha moves: a colour tween running at the same time keeps its red, green and blue.
            float start = target.color.a;
            return Tween_Runner.Start(duration, p =>
            {
                Color color = target.color;
                color.a = Tween_Runner.Lerp(start, endValue, p);
                target.color = color;
            });
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            Color start = target.color;
            return Tween_Runner.Start(duration, p => target.color = Tween_Runner.Lerp(start, endValue, p));
        }

        public static Tweener DOColor(this Camera target, Color endValue, float duration)
        {
            Color start = target.backgroundColor;
            return Tween_Runner.Start(duration, p => target.backgroundColor = Tween_Runner.Lerp(start, endValue, p));
        }

        /// <summary>Reveals the end text character by character.</summary>
        public static Tweener DOText(this Text target, string endValue, float duration)
        {
            return Tween_Runner.Start(duration, p => target.text = endValue.Substring(0, p >= 1 ? endValue.Length : (int)(endValue.Length * p)));
        }

        public static Tweener DOFloat(this Material target, float endValue, string property, float duration)
        {
            float start = target.GetFloat(property);
            return Tween_Runner.Start(duration, p => target.SetFloat(property, Tween_Runner.Lerp(start, endValue, p)));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localScale;
            return Tween_Runner.Start(duration, p => target.localScale = Tween_Runner.Lerp(start, endValue, p));
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            float start = target.localScale.x;
            return Tween_Runner.Start(duration, p => target.localScale = new Vector3(Tween_Runner.Lerp(start, endValue, p), target.localScale.y, target.localScale.z));
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            float start = target.localScale.y;
            return Tween_Runner.Start(duration, p => target.localScale = new Vector3(target.localScale.x, Tween_Runner.Lerp(start, endValue, p), target.localScale.z));
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.position;
            return Tween_Runner.Start(duration, p => target.position = Tween_Runner.Lerp(start, endValue, p));
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            float start = target.localPosition.x;
            return Tween_Runner.Start(duration, p => target.localPosition = new Vector3(Tween_Runner.Lerp(start, endValue, p), target.localPosition.y, target.localPosition.z));
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            float start = target.localPosition.y;
            return Tween_Runner.Start(duration, p =>
            {
                float y = Tween_Runner.Lerp(start, endValue, p);
                target.localPosition = new Vector3(target.localPosition.x, snapping ? MathF.Round(y) : y, target.localPosition.z);
            });
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localEulerAngles;
            // Each Euler angle is interpolated on its own, so going from 350 to 10 turns back
            // through 340 degrees. DOTween's default RotateMode.Fast takes the shorter way.
            return Tween_Runner.Start(duration, p => target.localEulerAngles = Tween_Runner.Lerp(start, endValue, p));
        }
    }
}
