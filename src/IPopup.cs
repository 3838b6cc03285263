/*
 * Contract for a popup exposing its GameObject, type and show/hide calls.
 */
using UnityEngine;

public interface IPopup
{
    GameObject PopupObject { get; }
    EPopupTypes PopupType { get; set; }

    void ShowPopup();

    void HidePopup();
}
