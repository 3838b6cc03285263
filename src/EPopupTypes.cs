/// <summary>
/// Popup kinds that an IPopup reports through its PopupType property.
/// </summary>
public enum EPopupTypes
{
    Confirmation,
    Scoring,
}
