/// <summary>
/// Names the easing curves that TimeWaveFunctions implements as static methods.
/// </summary>
public enum EWaveFunction
{
    Sinerp,
    Cosinerp,
    Exponetial,
    Smoothstep,
    Smootherstep,
}
