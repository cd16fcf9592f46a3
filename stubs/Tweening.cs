// Stand-in for the tween library (DG.Tweening): a move of a transform over game time.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>Moves the transform from where it is to target over duration seconds of game time.</summary>
        public static void DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Engine.AddTween(new Engine.Tween { Target = target, From = target.position, To = endValue, Duration = duration });
        }
    }
}
