/*
 * Fills a preview's title and body once, on Awake, from the Strings.MapHotSpotContent entry for
 * LocationId, which must exist.
 */
using UnityEngine;
using UnityEngine.UI;

public class HotSpotContent : MonoBehaviour
{
    public ELocationIds LocationId;

    public Text Title;
    public Text Body;

    public void Awake()
    {
        Title.text = Strings.MapHotSpotContent.HotSpotContent[LocationId].PreviewTitle;
        Body.text = Strings.MapHotSpotContent.HotSpotContent[LocationId].PreviewContent;
    }

}
