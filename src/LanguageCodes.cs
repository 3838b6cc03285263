/// <summary>
/// Pairs a culture name with a short code for one language.
/// </summary>
public struct LanguageCodes
{
    public string CultureName;
    public string ISOcode;
}
