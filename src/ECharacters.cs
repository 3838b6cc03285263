/// <summary>
/// Names the characters that can be referred to, with None for none.
/// </summary>
public enum ECharacters
{
    None,
    CorneliuIonesca,
    LukasNovak,
    CiaraOBrien,
    MonicaVega,
    Stakeholder1,
    Stakeholder2,
    Stakeholder3,
}
