/// <summary>
/// Three intro choice values: Island, Deliverables and GoalSetting.
/// </summary>
public enum EIntroChoices
{
    Island,
    Deliverables,
    GoalSetting
}
