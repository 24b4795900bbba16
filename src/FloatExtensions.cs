/*
 * Float helpers that wrap Mathf and TimeSpan calls as extension methods, with inclusive or
 * exclusive range checks and a modulo that stays non-negative for positive divisors.
 */
using UnityEngine;
using System;

public static class FloatExtensions
{
    public static bool Approximately(this float self, float approximate)
    {
        return Mathf.Approximately(self, approximate);
    }

    public static float Clamp(this float self, float min, float max)
    {
        return Mathf.Clamp(self, min, max);
    }

    public static float Clamp01(this float self)
    {
        return Mathf.Clamp01(self);
    }

    public static bool InRange(this float self, float min, float max, bool exclusive = false)
    {
        if (exclusive) return self > min && self < max;
        return self >= min && self <= max;
    }

    public static float PositiveModulo(this float self, float modulo)
    {
        if (modulo == 0f) return self;
        float f = self % modulo;
        // For a positive modulo a negative remainder is shifted up, e.g. -1 % 3 gives -1, returned
        // as 2; a zero modulo returns self unchanged.
        if (f < 0) return f + modulo;
        return f;
    }

    public static TimeSpan SecondsToTimeSpan(this float seconds)
    {
        return TimeSpan.FromSeconds(seconds);
    }
}
