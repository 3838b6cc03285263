using UnityEngine;
using UnityEngine.UI;

public static class ScrollRectExtensions
{

    public static void ResetToTop(this ScrollRect scrollRect)
    {
        scrollRect.verticalNormalizedPosition = 1;
    }

    public static void ResetToBottom(this ScrollRect scrollRect)
    {
        scrollRect.verticalNormalizedPosition = 0;
    }

    public static void ResetToLeft(this ScrollRect scrollRect)
    {
        scrollRect.horizontalNormalizedPosition = 0;
    }

    public static void ResetToRight(this ScrollRect scrollRect)
    {
        scrollRect.horizontalNormalizedPosition = 1;
    }
}
