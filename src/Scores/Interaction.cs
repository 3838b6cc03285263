using System.Collections.Generic;

namespace Scores
{
    /// <summary>
    /// Each interaction combo scores the number of its flags that are true.
    /// </summary>
    public class Interaction
    {
        public static Dictionary<EInteractionCombo, int> InteractionScores = new Dictionary<EInteractionCombo, int>
        {
            { EInteractionCombo.ComboA, 3 },
            { EInteractionCombo.ComboB, 2 },
            { EInteractionCombo.ComboC, 2 },
            { EInteractionCombo.ComboD, 2 },
            { EInteractionCombo.ComboE, 1 },
            { EInteractionCombo.ComboF, 1 },
            { EInteractionCombo.ComboG, 1 },
            { EInteractionCombo.ComboH, 0 }
        };
    }
}
