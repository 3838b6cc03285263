/*
 * Requests a fade of FadeType and passes OnFadeoutComplete.Invoke as the callback, so its
 * listeners run whenever the fade subscriber calls it back.
 */
using UnityEngine;
using UnityEngine.Events;

public class ScreenFadeCallbackEvent : MonoBehaviour
{
    public UnityEvent OnFadeoutComplete;
    public EFadeTypes FadeType;

    public void ScreenFade()
    {
        if (OnFadeoutComplete != null)
        {
            Events.UI.FadeScreen(FadeType, OnFadeoutComplete.Invoke);
        }
    }
}
