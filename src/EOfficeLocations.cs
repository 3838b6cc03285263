/// <summary>
/// Three lettered office location identifiers, LocationA through LocationC.
/// </summary>
public enum EOfficeLocations
{
    LocationA,
    LocationB,
    LocationC,
}
