/*
 * Holds the display text of nine buttons in static fields, which ImportText fills from a language
 * dictionary by fixed keys, so it must run before the labels are read. A dictionary lacking any
 * key throws KeyNotFoundException partway through, leaving the buttons before it updated and the
 * rest with their old text.
 */
using System.Collections.Generic;

namespace Strings
{
    public class Buttons
    {
        /// <summary>
        /// These are the lookup keys, each the same text as the name of the field it fills.
        /// </summary>
        private const string _playButton = "PlayButton";
        private const string _exitButton = "ExitButton";
        private const string _closeButton = "CloseButton";
        private const string _continueButton = "ContinueButton";
        private const string _finishButton = "FinishButton";
        private const string _moreButton = "MoreButton";
        private const string _noButton = "NoButton";
        private const string _selectButton = "SelectButton";
        private const string _yesButton = "YesButton";

        /// <summary>
        /// The fields start empty, so a label read before ImportText is blank rather than null.
        /// </summary>
        public static string PlayButton = string.Empty;
        public static string ExitButton = string.Empty;
        public static string CloseButton = string.Empty;
        public static string ContinueButton = string.Empty;
        public static string FinishButton = string.Empty;
        public static string MoreButton = string.Empty;
        public static string NoButton = string.Empty;
        public static string SelectButton = string.Empty;
        public static string YesButton = string.Empty;

        public static void ImportText(Dictionary<string, string> languageDictionary)
        {
            PlayButton = languageDictionary[_playButton];
            ExitButton = languageDictionary[_exitButton];
            CloseButton = languageDictionary[_closeButton];
            ContinueButton = languageDictionary[_continueButton];
            FinishButton = languageDictionary[_finishButton];
            MoreButton = languageDictionary[_moreButton];
            NoButton = languageDictionary[_noButton];
            SelectButton = languageDictionary[_selectButton];
            YesButton = languageDictionary[_yesButton];
        }
    }
}
