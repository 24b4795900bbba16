/*
 * Integer helpers for clamping, inclusive or exclusive range checks and a non-negative modulo,
 * plus an enum that selects which comparison Compare applies to two integers.
 */
using UnityEngine;

public enum EIntComparer
{
    Equals,
    NotEquals,
    LessOrEquals,
    Less,
    GreaterOrEquals,
    Greater
}

public static class IntExtensions
{
    public static int Clamp(this int self, int min, int max)
    {
        return Mathf.Clamp(self, min, max);
    }

    public static bool InRange(this int self, int min, int max, bool exclusive = false)
    {
        if (exclusive) return self > min && self < max;
        return self >= min && self <= max;
    }

    public static int PositiveModulo(this int self, int modulo)
    {
        if (modulo == 0) return self;
        else if (self % modulo < 0) { return self % modulo + modulo; }
        return self % modulo;
    }

    public static bool Compare(this EIntComparer comparer, int value, int compare)
    {
        switch (comparer)
        {
            case EIntComparer.Equals: return value == compare;
            case EIntComparer.NotEquals: return value != compare;
            case EIntComparer.LessOrEquals: return value <= compare;
            case EIntComparer.Less: return value < compare;
            case EIntComparer.GreaterOrEquals: return value >= compare;
            case EIntComparer.Greater: return value > compare;
            // Any value outside the six named members yields false.
            default: return false;
        }
    }
}
