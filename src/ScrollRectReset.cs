/*
 * Each time the object is enabled, scrolls its ScrollRect back to the top, caching the component
 * on first use.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollRectReset : MonoBehaviour
{
    private ScrollRect _scrollRect;

    public void OnEnable()
    {
        if (_scrollRect == null)
        {
            _scrollRect = GetComponent<ScrollRect>();
        }
        _scrollRect.ResetToTop();
    }
}
