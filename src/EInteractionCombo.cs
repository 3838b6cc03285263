/// <summary>
/// Eight lettered interaction combo identifiers, ComboA through ComboH.
/// </summary>
public enum EInteractionCombo
{
    ComboA,
    ComboB,
    ComboC,
    ComboD,
    ComboE,
    ComboF,
    ComboG,
    ComboH,
}
