/*
 * Raises the plain screen-fade event, then invokes OnStartFade right away without waiting for the
 * fade to finish.
 */
using UnityEngine;
using UnityEngine.Events;

public class ScreenFadeEvent : MonoBehaviour
{
    public UnityEvent OnStartFade;
    public EFadeTypes FadeType;

    public void ScreenFade()
    {
        Events.UI.FadeScreen(FadeType);
        if (OnStartFade != null)
        {
            OnStartFade.Invoke();
        }
    }
}
