/*
 * Holds four localized popup texts, loaded by ImportText: the time-up header and body, the confirm
 * header and the score header. All members are static, so they are read without an instance, and
 * no dictionary is built.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Strings
{
	public class PopupTextStrings : MonoBehaviour
	{
		private const string _timeUpHeader = "TimeUpHeader";
		private const string _timeUpBody = "TimeUpBody";
		private const string _confirmHeader = "ConfirmHeader";
		private const string _scoreHeader = "ScoreHeader";

		public static string TimeUpHeader = string.Empty;
		public static string TimeUpBody = string.Empty;
		public static string ConfirmHeader = string.Empty;
		public static string ScoreHeader = string.Empty;

		public static void ImportText(Dictionary<string, string> languageDictionary)
		{
			// Each key must be present in languageDictionary, or the indexer throws.
			TimeUpHeader = languageDictionary[_timeUpHeader];
			TimeUpBody = languageDictionary[_timeUpBody];
			ConfirmHeader = languageDictionary[_confirmHeader];
			ScoreHeader = languageDictionary[_scoreHeader];
		}
	}
}
