/// <summary>
/// None plus ten lettered location identifiers, LocationA through LocationJ.
/// </summary>
public enum ELocationIds
{
    None,
    LocationA,
    LocationB,
    LocationC,
    LocationD,
    LocationE,
    LocationF,
    LocationG,
    LocationH,
    LocationI,
    LocationJ
}
