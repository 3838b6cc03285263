/*
 * Holds the localized text for choosing each of the ten locations and exposes it as
 * LocationDictionary keyed by ELocationIds. ScoreManager reads it with DataManager's
 * ChosenLocation. ImportText loads ten keys from a language dictionary, then rebuilds the
 * dictionary, so the dictionary stays null until the first import.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Strings
{
	public class LocationSelectionScore
    {
        /// <summary>
        /// These are lookup keys into the language dictionary; for example, SelectedLocationC
        /// supplies LocationC's text. A missing key throws KeyNotFoundException, and the dictionary
        /// is not rebuilt on that call.
        /// </summary>
        private const string _locationA = "SelectedLocationA";
        private const string _locationB = "SelectedLocationB";
        private const string _locationC = "SelectedLocationC";
        private const string _locationD = "SelectedLocationD";
        private const string _locationE = "SelectedLocationE";
        private const string _locationF = "SelectedLocationF";
        private const string _locationG = "SelectedLocationG";
        private const string _locationH = "SelectedLocationH";
        private const string _locationI = "SelectedLocationI";
        private const string _locationJ = "SelectedLocationJ";

        /// <summary>
        /// These stay empty until ImportText assigns them.
        /// </summary>
        public static string LocationA = string.Empty;
        public static string LocationB = string.Empty;
        public static string LocationC = string.Empty;
        public static string LocationD = string.Empty;
        public static string LocationE = string.Empty;
        public static string LocationF = string.Empty;
        public static string LocationG = string.Empty;
        public static string LocationH = string.Empty;
        public static string LocationI = string.Empty;
		public static string LocationJ = string.Empty;

		/// <summary>
		/// Only LocationA to LocationJ are keys. ELocationIds.None, which DataManager sets after
		/// clearing, has no entry.
		/// </summary>
		public static Dictionary<ELocationIds, string> LocationDictionary;

        public static void ImportText(Dictionary<string, string> languageDictionary)
        {
            LocationA = languageDictionary[_locationA];
            LocationB = languageDictionary[_locationB];
            LocationC = languageDictionary[_locationC];
            LocationD = languageDictionary[_locationD];
            LocationE = languageDictionary[_locationE];
            LocationF = languageDictionary[_locationF];
            LocationG = languageDictionary[_locationG];
            LocationH = languageDictionary[_locationH];
            LocationI = languageDictionary[_locationI];
            LocationJ = languageDictionary[_locationJ];

            InitDictionary();
        }

        private static void InitDictionary()
        {
            // Entries take the strings current at build time. Calling ImportText again with
            // another language replaces the whole dictionary rather than editing it.
            LocationDictionary = new Dictionary<ELocationIds, string>()
            {
                { ELocationIds.LocationA, LocationA },
                { ELocationIds.LocationB, LocationB },
                { ELocationIds.LocationC, LocationC },
                { ELocationIds.LocationD, LocationD },
                { ELocationIds.LocationE, LocationE },
                { ELocationIds.LocationF, LocationF },
                { ELocationIds.LocationG, LocationG },
                { ELocationIds.LocationH, LocationH },
                { ELocationIds.LocationI, LocationI },
                { ELocationIds.LocationJ, LocationJ }
            };
        }

    }
}
