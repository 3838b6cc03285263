/*
 * Static hub for three UI requests: toggling the hotspot preview, fading the screen, and fading
 * the screen with a completion callback. The two FadeScreen overloads raise separate events, so a
 * listener on OnScreenFade never receives callback requests.
 */
using System;
using UnityEngine;

namespace Events
{
       public class UI
    {

        public delegate void ScreenFadeHandler(EFadeTypes fadeType);
        public delegate void ScreenFadeCallbackHandler(EFadeTypes fadeType, Action callback);
        public delegate void HotSpotPreviewHandler(bool toggleState);

        public static event HotSpotPreviewHandler OnHotSpotPreview;
        public static event ScreenFadeHandler OnScreenFade;
        public static event ScreenFadeCallbackHandler OnScreenFadeCallback;

        public static void ToggleHotspotPreview(bool toggleState)
        {
            if (OnHotSpotPreview != null)
            {
                OnHotSpotPreview(toggleState);
            }
        }

        public static void FadeScreen(EFadeTypes fadeType)
        {
            if (OnScreenFade != null)
            {
                OnScreenFade(fadeType);
            }
        }

        /// <summary>
        /// The callback is only passed on to subscribers, so when and whether it runs is up to
        /// them; with no subscribers it is never called.
        /// </summary>
        public static void FadeScreen(EFadeTypes fadeType, Action callback)
        {
            if (OnScreenFadeCallback != null)
            {
                OnScreenFadeCallback(fadeType, callback);
            }
        }
    }
}
