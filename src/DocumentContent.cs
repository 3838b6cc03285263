/// <summary>
/// Holds a document's long title, short title and body text together.
/// </summary>
public struct DocumentContent
{
    public string LongTitle;
    public string ShortTitle;
    public string MainContent;
}
