/*
 * Per-hotspot peek panel settings: growth direction, size and animation time.
 */
using System;
using UnityEngine;

[Serializable]
public class HotSpotOptions
{
    public EExpandDirection ExpansionDirection;
    public Vector2 PreviewSize;
    public float ExpandTime;
}
