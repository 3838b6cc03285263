/*
 * Each of the five ratings maps to its number of stars, from 1 for OneStar up to 5 for FiveStar;
 * indexing with a rating that is not listed throws.
 */
using System.Collections.Generic;

namespace Scores
{
    /// <summary>
    /// The total score that earns each rating.
    /// </summary>
    public class StarRating
    {
        public static Dictionary<EStartRatings, int> StarRatingScores = new Dictionary<EStartRatings, int>
        {
            { EStartRatings.OneStar, 1 },
            { EStartRatings.TwoStar, 2 },
            { EStartRatings.ThreeStar, 3 },
            { EStartRatings.FourStar, 4 },
            { EStartRatings.FiveStar, 5 }
        };
    }
}
