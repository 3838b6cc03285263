/*
 * Holds the main panel's animation settings and turns linear progress into eased progress through
 * the TimeWaveFunctions curve that WaveFunction selects.
 */
using System;
using UnityEngine;

[Serializable]
public class HotSpotMapOptions
{
    public float ExpandTime;
    public Vector2 WindowSize;

    public EWaveFunction WaveFunction;


    public float SetTimeStep(float currentTime, float lerpTime)
    {
        switch(WaveFunction)
        {
            case EWaveFunction.Sinerp:
                return TimeWaveFunctions.Sinerp(currentTime, lerpTime);
            case EWaveFunction.Cosinerp:
                return TimeWaveFunctions.Cosinerp(currentTime, lerpTime);
            case EWaveFunction.Exponetial:
                return TimeWaveFunctions.Exponential(currentTime, lerpTime);
            case EWaveFunction.Smoothstep:
                return TimeWaveFunctions.Smoothstep(currentTime, lerpTime);
            case EWaveFunction.Smootherstep:
                return TimeWaveFunctions.Smootherstep(currentTime, lerpTime);
            // Any other value returns 0, so Lerp keeps the panel at its start size for the whole
            // animation.
            default:
                return 0.0f;
        }
    }
}
