/*
 * LogGoalAsUnlocked raises the goal-definition unlock event for the configured GoalDefinitionId.
 */
using UnityEngine;

public class UnlockGoalDefinitionEvent : MonoBehaviour
{
    public EGoalDefinitions GoalDefinitionId;

    public void LogGoalAsUnlocked()
    {
        Events.Conversation.UnlockGoalDefinition(GoalDefinitionId);
    }
}
