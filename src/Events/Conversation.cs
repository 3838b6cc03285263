/*
 * Static hub for two conversation outcomes, a selected intro choice and an unlocked goal
 * definition. Each raise method checks for subscribers first, so calling it with none attached
 * does nothing instead of throwing a null reference.
 */
using UnityEngine;

namespace Events
{
    public class Conversation
    {
        public delegate void IntroConversationChoiceHandler(EIntroChoices choice);
        public delegate void ConversationChoiceHandler(EGoalDefinitions goalDefinition);

        public static event IntroConversationChoiceHandler OnIntroChoiceSelected;
        public static event ConversationChoiceHandler OnGoalDefinitionUnlocked;

        public static void SelectedConversationChoice(EIntroChoices choice)
        {
            if (OnIntroChoiceSelected != null)
            {
                OnIntroChoiceSelected(choice);
            }
        }

        public static void UnlockGoalDefinition(EGoalDefinitions goalDefinition)
        {
            if (OnGoalDefinitionUnlocked != null)
            {
                OnGoalDefinitionUnlocked(goalDefinition);
            }
        }
    }
}
