/*
 * Raises the hotspot-preview event with the fixed TogglePreviewState, so each instance sets one
 * state rather than flipping it.
 */
using UnityEngine;
using UnityEngine.UI;
using Event = Events.UI;

public class ToggleHotspotPreviewEvent : MonoBehaviour
{
    public bool TogglePreviewState;

    public void ToggleHotspotPreview()
    {
        Events.UI.ToggleHotspotPreview(TogglePreviewState);
    }
}
