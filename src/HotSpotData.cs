/*
 * Holds a hot spot's preview title, preview text and full content.
 */
using UnityEngine;

public struct HotSpotData
{
    public string PreviewTitle;
    public string PreviewContent;
    public string MainContent;
    
}
