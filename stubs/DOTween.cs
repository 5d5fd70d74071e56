// Stand-in for DOTween: plain tweens that set the end value at once.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum RotateMode
    {
        Fast
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// Sets the end colour at once and ignores duration, unlike DOTween, which animates over
        /// it.
        /// </summary>
        public static void DOColor(this Image target, Color endValue, float duration)
        {
            target.color = endValue;
        }

        public static void DOColor(this Text target, Color endValue, float duration)
        {
            target.color = endValue;
        }

        public static void DOLocalMove(this RectTransform target, Vector3 endValue, float duration)
        {
            target.anchoredPosition = endValue;
        }

        public static void DOLocalRotate(this RectTransform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            target.localEulerAngles = endValue;
        }
    }
}
