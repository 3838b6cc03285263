/// <summary>
/// Eleven lettered goal definition identifiers, DefinitionA through DefinitionK.
/// </summary>
public enum EGoalDefinitions
{
    DefinitionA,
    DefinitionB,
    DefinitionC,
    DefinitionD,
    DefinitionE,
    DefinitionF,
    DefinitionG,
    DefinitionH,
    DefinitionI,
    DefinitionJ,
    DefinitionK,
}
