/*
 * Gives an InputField keyboard focus by activating it, selecting it, marking it selected in the
 * current EventSystem, and then sending a synthetic pointer click that places the caret.
 */
using UnityEngine.UI;
using UnityEngine.EventSystems;

public static class InputFieldExtensions {

  public static void SetFocus(this InputField theInputField) {
    theInputField.ActivateInputField();
    theInputField.Select();
    EventSystem.current.SetSelectedGameObject(theInputField.gameObject, null); 
    //We need to manually put the text caret where we want it positioned otherwise it goes to the end by default
    theInputField.OnPointerClick(new PointerEventData(EventSystem.current));
  }
}
