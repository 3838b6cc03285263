/*
 * Spins a RadialLayout by advancing its StartAngle each frame, from a coroutine started in Start
 * that loops for as long as the component runs.
 */
using UnityEngine.UI.Extensions;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RadialLayoutRotation : MonoBehaviour
{
    public bool ShouldRotate;
    public int RotationTime;
    public int RotationMultiplier;
    public RadialLayout RadialLayout;

    public void Start()
    {
        StartCoroutine(Rotate());
    }

    public IEnumerator Rotate()
    {
        float angleMod = 0;
        while (true)
        {
            if (ShouldRotate)
            {
                // The angle advances RotationMultiplier degrees per second; a value of 30 makes
                // one full turn every 12 seconds. While ShouldRotate is false, the current angle
                // is still reapplied each frame.
                angleMod += Time.deltaTime * RotationMultiplier;
            }
            RadialLayout.StartAngle = angleMod;
            // The reset comes after the angle is applied, so one frame can show 360 or slightly
            // more before the angle restarts at 0.
            if (angleMod >= 360)
            {
                angleMod = 0;
            }
            yield return new WaitForEndOfFrame();
            // Recalculating after the end-of-frame wait moves the children to the new start angle.
            RadialLayout.CalculateLayoutInputHorizontal();
        }
    }
}
