/*
 * Holds the tablet's timer label and ticker text. The hard-coded defaults stay until ImportText
 * replaces both from the language dictionary, reading the timer label under the TimerText key.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Strings
{
	public class TabletTextStrings 
	{
		private const string _timeRemaining = "TimerText";
		private const string _tickerTapeText = "TickerTapeText";

		public static string TimeRemaining = "TIME REMAINING";
		public static string TickerTapeText = "LotsoText";

		public static void ImportText(Dictionary<string, string> languageDictionary)
		{
			TimeRemaining = languageDictionary[_timeRemaining];
			TickerTapeText = languageDictionary[_tickerTapeText];
		}
	}
}
