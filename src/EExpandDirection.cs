/// <summary>
/// Gives the four diagonal directions in which something can expand.
/// </summary>
public enum EExpandDirection
{
    UpLeft,
    UpRight,
    DownLeft,
    DownRight,
}
