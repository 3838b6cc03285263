/*
 * Holds the localized main title, which stays empty until ImportText reads the MainTitle key from
 * the language dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Strings
{
	public class TitleScreen : MonoBehaviour
	{
		private const string _mainTitle = "MainTitle";
		
		public static string MainTitle = string.Empty;

		public static void ImportText(Dictionary<string, string> languageDictionary)
		{
			MainTitle = languageDictionary[_mainTitle];
		}
	}
}
