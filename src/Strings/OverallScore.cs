/*
 * Holds localized result text for the five star ratings and exposes it as RatingDictionary keyed
 * by EStartRatings. ScoreManager indexes it with the rating whose score equals the session total.
 * ImportText loads five keys from a language dictionary, then rebuilds the dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Strings
{
    public class OverallScore
    {
        /// <summary>
        /// These are lookup keys into the language dictionary. One missing key throws
        /// KeyNotFoundException, and the dictionary is left as it was.
        /// </summary>
        private const string _oneStarResult = "OneStarResult";
        private const string _twoStarResult = "TwoStarResult";
        private const string _threeStarResult = "ThreeStarResult";
        private const string _fourStarResult = "FourStarResult";
        private const string _fiveStarResult = "FiveStarResult";

        public static string OneStarResult = string.Empty;
        public static string TwoStarResult = string.Empty;
        public static string ThreeStarResult = string.Empty;
        public static string FourStarResult = string.Empty;
        public static string FiveStarResult = string.Empty;

        public static Dictionary<EStartRatings, string> RatingDictionary;

        public static void ImportText(Dictionary<string, string> languageDictionary)
        {
            OneStarResult = languageDictionary[_oneStarResult];
            TwoStarResult = languageDictionary[_twoStarResult];
            ThreeStarResult = languageDictionary[_threeStarResult];
            FourStarResult = languageDictionary[_fourStarResult];
            FiveStarResult = languageDictionary[_fiveStarResult];

            InitDictionary();
        }

        private static void InitDictionary()
        {
            // The dictionary is built from the strings imported just before, with one entry for
            // each rating from OneStar to FiveStar.
            RatingDictionary = new Dictionary<EStartRatings, string>()
            {
                { EStartRatings.OneStar, OneStarResult },
                { EStartRatings.TwoStar, TwoStarResult },
                { EStartRatings.ThreeStar, ThreeStarResult },
                { EStartRatings.FourStar, FourStarResult },
                { EStartRatings.FiveStar, FiveStarResult }
            };
        }
    }
}
