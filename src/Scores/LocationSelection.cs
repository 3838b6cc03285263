/*
 * Maps each of the ten listed location ids to a score of 0, 1 or 2; indexing with an id that is
 * not listed throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Scores
{
    /// <summary>
    /// What choosing each location scores, as its SelectedLocation text says.
    /// </summary>
    public class LocationSelection
    {
        public static Dictionary<ELocationIds, int> LocationScores = new Dictionary<ELocationIds, int>
        {
            { ELocationIds.LocationA, 2 },
            { ELocationIds.LocationB, 1 },
            { ELocationIds.LocationC, 0 },
            { ELocationIds.LocationD, 1 },
            { ELocationIds.LocationE, 2 },
            { ELocationIds.LocationF, 0 },
            { ELocationIds.LocationG, 1 },
            { ELocationIds.LocationH, 0 },
            { ELocationIds.LocationI, 1 },
            { ELocationIds.LocationJ, 0 }
        };
    }
}
