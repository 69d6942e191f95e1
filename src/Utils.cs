using System;
using UnityEngine;

/// <summary>
/// Invokes the action on each element in array order.
/// </summary>
internal static class BeautifulLambda
{
    public static void ForEach<T>(T[] array, Action<T> action)
    {
        foreach (var item in array)
        {
            action.Invoke(item);
        }
    }
}

public static class Utils
{
    /// <summary>
    /// Returns a plain ratio, not a percent: 250 of 1000 gives 0.25. A max of 0 yields infinity or
    /// NaN, not an exception.
    /// </summary>
    public static float ToDrobPercent(float point, float max)
    {
        return point / max;
    }
    
    
    public static int Clamp(this int a, int min, int max)
    {
        if (a < min)
        {
            return min;
        }
        else if (a > max)
        {
            return max;
        }

        return a;
    }

    public static float Clamp(this float a, float min, float max)
    {
        if (a < min)
        {
            return min;
        }
        else if (a > max)
        {
            return max;
        }

        return a;
    }

    /// <summary>
    /// t is not clamped, so values outside 0..1 extrapolate: Lerp(0, 10, 2) gives 20.
    /// </summary>
    public static int Lerp(int a, int b, float t)
    {
        return Mathf.RoundToInt(a * (1f - t) + (b * t));
    }

    public static float Lerp(float a, float b, float t)
    {
        return (a * (1f - t)) + (b * t);
    }
}
