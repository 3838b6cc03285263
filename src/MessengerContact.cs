/*
 * One contact entry in a messenger list: opening passes this contact to the controller's
 * EnableConversation, while Select and Deselect tint the background with the given colour and show
 * or hide the conversation object.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessengerContact : MonoBehaviour 
{
    public MessengerController Controller;
    public GameObject ConversationObject;
    public Image BackgroundImage;
    public GameObject ContactBio;

    bool _isActive;

	public void OpenConversation()
    {
        Controller.EnableConversation(this);
    }

    public void Select(Color selectedColor)
    {
        _isActive = true;
        BackgroundImage.color = selectedColor;
        ConversationObject.SetActive(true);
    }

    public void Deselect(Color deselectedColor)
    {
        _isActive = false;
        BackgroundImage.color = deselectedColor;
        ConversationObject.SetActive(false);

    }
}
