/*
 * Each frame moves the UI line's second point to the phrase anchor's anchored position plus Offset
 * and marks the line's vertices dirty so the change is redrawn.
 */
using UnityEngine;
using UnityEngine.UI.Extensions;

public class LineController : MonoBehaviour
{
    public RectTransform CentreAnchor;
    public RectTransform PhraseAnchor;

    public UILineRenderer TheLineRenderer;
    public Vector2 Offset;

    void Update()
    {
        TheLineRenderer.Points[1] = PhraseAnchor.anchoredPosition + Offset;
        TheLineRenderer.SetVerticesDirty();
    }

    public void ShouldRenderLine(bool value)
    {
        TheLineRenderer.enabled = value;
    }
}
