using UnityEngine;

/// <summary>
/// A set of clips with the ranges that a cue's pitch, doppler level and pan are picked from.
/// </summary>
public class AudioCue : ScriptableObject
{
    public AudioClip[] clips;
    public float MinPitch = 1;
    public float MaxPitch = 1;
    public float MinDoppler = 1;
    public float MaxDoppler = 1;
    public float MinPan;
    public float MaxPan;
}
