/*
 * Fills and shows a score panel each time Events.Popup.OnShowScorePopup fires: SetScore is
 * subscribed only while this component is enabled, copies the three texts in, stores the count,
 * turns on that many stars and then activates Popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ScorePopup : MonoBehaviour, IPopup
{
    public GameObject Popup;
    public List<GameObject> Stars;
    public Text InteractionText;
    public Text LocationText;
    public Text GradingText;
    public int StarCount;

    public GameObject PopupObject
    {
        get { return Popup; }
    }

    public EPopupTypes PopupType { get; set; }

    public void OnEnable()
    {
        Events.Popup.OnShowScorePopup += SetScore;
    }

    public void OnDisable()
    {
        Events.Popup.OnShowScorePopup -= SetScore;
    }

    void Awake()
    {
        PopupType = EPopupTypes.Scoring;
    }

    void SetScore(int starCount, string interactionText, string locationText, string gradingText)
    {
        StarCount = starCount;
        InteractionText.text = interactionText;
        LocationText.text = locationText;
        GradingText.text = gradingText;

        for (var i = 0; i < Stars.Count; i++)
        {
            // With five stars and starCount 3, stars 0 to 2 turn on and 3 and 4 turn off; a count
            // of 0 or less hides them all.
            Stars[i].SetActive(i < starCount);
        }

        ShowPopup();
    }

    public void ShowPopup()
    {
        PopupObject.SetActive(true);
    }

    public void HidePopup()
    {
        PopupObject.SetActive(false);
    }
}
