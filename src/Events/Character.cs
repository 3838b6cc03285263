/*
 * Static hub for finished conversations: FinishedConversation passes the character id to each
 * OnConversationFinished subscriber and does nothing when there are none.
 */
using UnityEngine;

namespace Events
{
    public class Character
    {
        public delegate void CharacterHandler(ECharacters characterId);

        public static event CharacterHandler OnConversationFinished;

        public static void FinishedConversation(ECharacters characterId)
        {
            if (OnConversationFinished != null)
            {
                OnConversationFinished(characterId);
            }
        }
    }
}
