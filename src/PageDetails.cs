/// <summary>
/// Holds a page's title and body text together as one copied-by-value struct.
/// </summary>
public struct PageDetails
{
    public string Title;
    public string Body;
}
