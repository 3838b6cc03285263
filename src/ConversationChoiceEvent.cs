/*
 * Raises the intro-choice event with the configured IntroId when LogIntroChoice is called.
 */
using UnityEngine;

public class ConversationChoiceEvent : MonoBehaviour
{
    public EIntroChoices IntroId;
    public void LogIntroChoice()
    {
        Events.Conversation.SelectedConversationChoice(IntroId);
    }
}
