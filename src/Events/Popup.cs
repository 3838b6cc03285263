/*
 * ShowScorePopup passes a star count and three display strings, unchanged and in the same order,
 * to OnShowScorePopup subscribers; with no subscribers nothing happens.
 */
using Events;
using UnityEngine;

namespace Events
{
    public class Popup
    {
        public delegate void ScorePopupHandler(int starCount, string interactionText, string locationText, string gradingText);

        public static event ScorePopupHandler OnShowScorePopup;

        public static void ShowScorePopup(int starCount, string interactionText, string locationText, string gradingText)
        {
            if (OnShowScorePopup != null)
            {
                OnShowScorePopup(starCount, interactionText, locationText, gradingText);
            }
        }
    }
}
