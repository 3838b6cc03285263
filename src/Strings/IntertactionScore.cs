/*
 * Holds the localized result text for each of the eight interaction combos and exposes it as
 * InteractDictionary, which ScoreManager indexes with the combo it matched. ImportText reads eight
 * keys from a language dictionary into the public strings, then rebuilds the dictionary. It must
 * run before any score popup is built, because InteractDictionary is null until then.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Strings
{
  public class IntertactionScore
    {
        /// <summary>
        /// These are keys into the language dictionary. A missing one throws KeyNotFoundException
        /// and stops the import before the dictionary is rebuilt.
        /// </summary>
        private const string _scoreResultA = "InteractionScoreResultA";
        private const string _scoreResultB = "InteractionScoreResultB";
        private const string _scoreResultC = "InteractionScoreResultC";
        private const string _scoreResultD = "InteractionScoreResultD";
        private const string _scoreResultE = "InteractionScoreResultE";
        private const string _scoreResultF = "InteractionScoreResultF";
        private const string _scoreResultG = "InteractionScoreResultG";
        private const string _scoreResultH = "InteractionScoreResultH";

        /// <summary>
        /// These stay empty until imported; the dictionary copies their values when it is built.
        /// </summary>
        public static string ScoreResultA = string.Empty;
        public static string ScoreResultB = string.Empty;
        public static string ScoreResultC = string.Empty;
        public static string ScoreResultD = string.Empty;
        public static string ScoreResultE = string.Empty;
        public static string ScoreResultF = string.Empty;
        public static string ScoreResultG = string.Empty;
        public static string ScoreResultH = string.Empty;

        /// <summary>
        /// The dictionary is replaced as a whole on each import rather than edited in place.
        /// </summary>
        public static Dictionary<EInteractionCombo, string> InteractDictionary;

        public static void ImportText(Dictionary<string, string> languageDictionary)
        {
            ScoreResultA = languageDictionary[_scoreResultA];
            ScoreResultB = languageDictionary[_scoreResultB];
            ScoreResultC = languageDictionary[_scoreResultC];
            ScoreResultD = languageDictionary[_scoreResultD];
            ScoreResultE = languageDictionary[_scoreResultE];
            ScoreResultF = languageDictionary[_scoreResultF];
            ScoreResultG = languageDictionary[_scoreResultG];
            ScoreResultH = languageDictionary[_scoreResultH];

            InitDictionary();
        }

        private static void InitDictionary()
        {
            // There is one entry for each combo DataCombos defines, ComboA through ComboH, so
            // every combo ScoreManager can match has text.
            InteractDictionary = new Dictionary<EInteractionCombo, string>()
            {
                { EInteractionCombo.ComboA, ScoreResultA },
                { EInteractionCombo.ComboB, ScoreResultB },
                { EInteractionCombo.ComboC, ScoreResultC },
                { EInteractionCombo.ComboD, ScoreResultD },
                { EInteractionCombo.ComboE, ScoreResultE },
                { EInteractionCombo.ComboF, ScoreResultF },
                { EInteractionCombo.ComboG, ScoreResultG },
                { EInteractionCombo.ComboH, ScoreResultH }
            };
        }
    }
}
