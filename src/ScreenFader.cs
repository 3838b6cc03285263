/*
 * Fades a full-screen Image to cover the screen and optionally back, driven by the OnScreenFade
 * and OnScreenFadeCallback events it subscribes to while enabled. Only Out and OutThenIn start a
 * coroutine; In and InThenOut do nothing. Each fade coroutine waits a second, cross-fades the
 * image's alpha and invokes OnFadeoutWait after the first cross-fade, so a passed callback runs at
 * that point; listeners are cleared at the end, making each callback one-shot.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ScreenFader : MonoBehaviour
{
    public UnityEvent OnFadeoutWait;
    public UnityEvent OnFadeoutFinish;
    public float FadeTime;
    public float FadeDelayTime;

    public Image FadeImage;

    public void OnEnable()
    {
        // Both events route to the InitFade overloads and are unsubscribed in OnDisable, so a
        // disabled fader ignores them.
        Events.UI.OnScreenFade += InitFade;
        Events.UI.OnScreenFadeCallback += InitFade;
    }

    public void OnDisable()
    {
        Events.UI.OnScreenFade -= InitFade;
        Events.UI.OnScreenFadeCallback -= InitFade;
    }

    public void InitFade(EFadeTypes fadeType)
    {
        switch (fadeType)
        {
            case EFadeTypes.In:
                break;
            case EFadeTypes.Out:
                StartCoroutine(FadeOut());
                break;
            case EFadeTypes.InThenOut:
                break;
            case EFadeTypes.OutThenIn:
                StartCoroutine(InAndOutFade());
                break;
        }
    }

    public void InitFade(EFadeTypes fadeType, System.Action callback)
    {
        switch (fadeType)
        {
            case EFadeTypes.In:
                break;
            case EFadeTypes.Out:
                // Queued on OnFadeoutWait so it runs once the image reaches alpha 1, then is
                // removed when the coroutine clears listeners.
                OnFadeoutWait.AddListener(callback.Invoke);
                StartCoroutine(FadeOut());
                break;
            case EFadeTypes.InThenOut:
                break;
            case EFadeTypes.OutThenIn:
                OnFadeoutWait.AddListener(callback.Invoke);
                StartCoroutine(InAndOutFade());
                break;
        }
    }

    public IEnumerator FadeOut()
    {
        yield return new WaitForSeconds(1);

        // Starts fully transparent so the cross-fade towards 1 begins from clear.
        FadeImage.canvasRenderer.SetAlpha(0f);
        yield return StartCoroutine(CrossFadeAlpha(FadeImage, 1f, FadeTime, true, false));
        if (OnFadeoutWait != null)
        {
            OnFadeoutWait.Invoke();
        } 

        if (OnFadeoutWait != null)
        {
            Debug.LogError("Found listeners to remove");
            OnFadeoutWait.RemoveAllListeners();
        }

    }
   
    public IEnumerator FadeIn()
    {
        yield return new WaitForSeconds(1);

        FadeImage.canvasRenderer.SetAlpha(1f);
        yield return StartCoroutine(CrossFadeAlpha(FadeImage, 0f, FadeTime, true, true));
        if (OnFadeoutWait != null)
        {
            OnFadeoutWait.Invoke();
        }

        if (OnFadeoutWait != null)
        {
            Debug.LogError("Found listeners to remove");
            OnFadeoutWait.RemoveAllListeners();
        }
    }

    public IEnumerator InAndOutFade()
    {
        yield return new WaitForSeconds(1);

        FadeImage.canvasRenderer.SetAlpha(0f);
        yield return StartCoroutine(CrossFadeAlpha(FadeImage, 1f, FadeTime, true, false));
        if (OnFadeoutWait != null)
        {
            OnFadeoutWait.Invoke();
        }

        // Keeps the screen covered for FadeDelayTime seconds before fading back to clear.
        yield return new WaitForSeconds(FadeDelayTime);

        // disableAfterFade deactivates the image once clear; the next CrossFadeAlpha call
        // reactivates it.
        yield return StartCoroutine(CrossFadeAlpha(FadeImage, 0f, FadeTime, true, true));

        if (OnFadeoutWait != null)
        {
            Debug.LogError("Found listeners to remove");
            OnFadeoutWait.RemoveAllListeners();
        }
    }

    IEnumerator CrossFadeAlpha(Graphic graphicToFade, float to, float time, bool ignoreTime, bool disableAfterFade)
    {
        // Reactivates the image if an earlier fade left it disabled.
        if (!graphicToFade.gameObject.activeInHierarchy)
        {
            graphicToFade.gameObject.SetActive(true);
        }
        // Graphic.CrossFadeAlpha tweens the renderer alpha over time, ignoring timescale when
        // ignoreTime is true.
        graphicToFade.CrossFadeAlpha(to, time, ignoreTime);

        // Waits at least one second: time 0.5 waits 1 s, time 2 waits 2 s.
        var fadeTime = time < 1 ? 1 : time;

        yield return new WaitForSeconds(fadeTime);

        if (disableAfterFade)
        {
            graphicToFade.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Same steps as the overload above, then runs callback, if any, after the wait and optional
    /// disable.
    /// </summary>
    IEnumerator CrossFadeAlpha(Graphic graphicToFade, float to, float time, bool ignoreTime, bool disableAfterFade, System.Action callback)
    {
        if (!graphicToFade.gameObject.activeInHierarchy)
        {
            graphicToFade.gameObject.SetActive(true);
        }
        graphicToFade.CrossFadeAlpha(to, time, ignoreTime);

        var fadeTime = time < 1 ? 1 : time;

        yield return new WaitForSeconds(fadeTime);

        if (disableAfterFade)
        {
            graphicToFade.gameObject.SetActive(false);
        }

        if (callback != null)
        {
            callback();
        }
    }
}
