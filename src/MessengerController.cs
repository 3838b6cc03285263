/*
 * Highlights one messenger contact: EnableConversation gives the matching contact SelectedColor
 * and every other listed contact DeselectedColor, so a contact missing from Contacts leaves all of
 * them deselected.
 */
using System.Collections.Generic;
using UnityEngine;

public class MessengerController : MonoBehaviour
{
    public List<MessengerContact> Contacts;
    public Color SelectedColor;
    public Color DeselectedColor;

    public void EnableConversation(MessengerContact contactToEnable)
    {
        foreach (var contact in Contacts)
        {
            if (contact == contactToEnable)
            {
                contact.Select(SelectedColor);
            }
            else
            {
                contact.Deselect(DeselectedColor);
            }
        }
    }
}
