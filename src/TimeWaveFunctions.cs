/*
 * Easing curves mapping elapsed time over duration to progress, 0 at the start and 1 when
 * currentTime equals lerpTime.
 */
using UnityEngine;

public class TimeWaveFunctions
{
    public static float Sinerp(float currentTime, float lerpTime)
    {
        // Sinerp eases out: halfway, progress 0.5 gives sin(pi/4), about 0.707.
        float progress = currentTime / lerpTime;
        progress = Mathf.Sin(progress * Mathf.PI * 0.5f);
        return progress;
    }

    public static float Cosinerp(float currentTime, float lerpTime)
    {
        float progress = currentTime / lerpTime;
        progress = 1 - Mathf.Cos(progress * Mathf.PI * 0.5f);
        return progress;

    }

    public static float Exponential(float currentTime, float lerpTime)
    {
        float progress = currentTime / lerpTime;
        progress *= progress;
        return progress;
    }

    public static float Smoothstep(float currentTime, float lerpTime)
    {
        float progress = currentTime / lerpTime;
        progress = progress*progress * (3 - 2f * progress);
        return progress;
    }

    public static float Smootherstep(float currentTime, float lerpTime)
    {
        float progress = currentTime / lerpTime;
        // Halfway gives 0.125 × (0.5 × (3 − 15) + 10) = 0.125 × 4 = 0.5.
        progress = progress * progress * progress * (progress * (6*progress - 15) + 10);
        return progress;
    }
}
