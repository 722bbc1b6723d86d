// Small working replacement for the DOTween library's DOMove (DG.Tweening), which no registry serves:
// the transform moves in a straight line to the target over that much game time, a step each frame.
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener
    {
        internal Transform target;
        internal Vector3 from, to;
        internal float duration, elapsed;

        internal bool Tick()
        {
            if (!target) return false;
            elapsed += Time.deltaTime;
            target.position = Vector3.Lerp(from, to, duration > 0 ? elapsed / duration : 1f);
            return elapsed < duration;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            var tween = new Tweener { target = target, from = target.position, to = endValue, duration = duration };
            Engine.tickers.Add(tween.Tick);
            return tween;
        }
    }
}
