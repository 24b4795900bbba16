/*
 * Sprite colour helpers: an alpha setter clamped to 0..1, and coroutines that blend colour or
 * alpha toward a target over a duration.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Rentetor.Extensions
{
    public static class SpriteRendererExtensions
    {
        public static void SetAlpha(this SpriteRenderer self, float alpha)
        {
            Color c = self.color;
            c.a = Mathf.Clamp01(alpha);
            self.color = c;
        }

        public static IEnumerator Lerp(this SpriteRenderer renderer, Color target, float duration)
        {
            if (renderer == null) yield break;
            float timer = 0;
            Color origin = renderer.color;
            // A duration of zero or less skips the loop and sets the target at once.
            while (timer < duration)
            {
                // The timer advances after each yield, so the first frame shows the origin; the
                // assignment after the loop lands exactly on the target even when the timer
                // overshoots.
                renderer.color = Color.Lerp(origin, target, timer / duration);
                yield return null;
                timer += Time.deltaTime;
            }
            renderer.color = target;
        }

        public static IEnumerator LerpAlpha(this SpriteRenderer renderer, float target, float duration)
        {
            if (renderer == null) yield break;
            float timer = 0, origin = renderer.color.a;
            while (timer < duration)
            {
                renderer.SetAlpha(Mathf.Lerp(origin, target, timer / duration));
                yield return null;
                timer += Time.deltaTime;
            }
            renderer.SetAlpha(target);
        }
    }
}
