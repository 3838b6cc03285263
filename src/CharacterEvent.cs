using Events;
using UnityEngine;
using Character = Events.Character;

public class CharacterEvent : MonoBehaviour
{
    public ECharacters CharacterId;

    //Method is called from the animation event.
    public void MarkConversationComplete()
    {
        Events.Character.FinishedConversation(CharacterId);
    }
}
