/*
 * Supplies the text shown for ten map hot spots, one per location A to J: a preview title, a
 * preview body and main content for each. ImportText reads thirty entries from a language
 * dictionary into public static strings and then calls InitDictionary. InitDictionary packs each
 * location's three strings into a HotSpotData stored in HotSpotContent, keyed by ELocationIds. The
 * public strings start out holding their own key text, so calling InitDictionary without an import
 * gives entries that show those key names. All state is static and shared.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Strings
{
	public class MapHotSpotContent
	{

		#region Location A
		/// <summary>
		/// Each location region defines three lookup keys into the language dictionary, and ten
		/// regions give the thirty keys ImportText reads. Each key's text equals the starting value
		/// of the matching public field below.
		/// </summary>
		private const string _locationAPreviewTitle = "LocationAPreviewTitle";
		private const string _locationAPreviewBody = "LocationAPreviewBody";
		private const string _locationAMainContent = "LocationAMainContent";
		#endregion

		#region Location B
		/// <summary>
		/// B's keys follow A's naming with only the letter changed. Any key text that does not
		/// match the language dictionary fails only that one lookup at import time.
		/// </summary>
		private const string _locationBPreviewTitle = "LocationBPreviewTitle";
		private const string _locationBPreviewBody = "LocationBPreviewBody";
		private const string _locationBMainContent = "LocationBMainContent";
		#endregion

		#region Location C
		private const string _locationCPreviewTitle = "LocationCPreviewTitle";
		private const string _locationCPreviewBody = "LocationCPreviewBody";
		private const string _locationCMainContent = "LocationCMainContent";
		#endregion

		#region Location D
		private const string _locationDPreviewTitle = "LocationDPreviewTitle";
		private const string _locationDPreviewBody = "LocationDPreviewBody";
		private const string _locationDMainContent = "LocationDMainContent";
		#endregion

		#region Location E
		private const string _locationEPreviewTitle = "LocationEPreviewTitle";
		private const string _locationEPreviewBody = "LocationEPreviewBody";
		private const string _locationEMainContent = "LocationEMainContent";
		#endregion

		#region Location F
		private const string _locationFPreviewTitle = "LocationFPreviewTitle";
		private const string _locationFPreviewBody = "LocationFPreviewBody";
		private const string _locationFMainContent = "LocationFMainContent";
		#endregion

		#region Location G
		private const string _locationGPreviewTitle = "LocationGPreviewTitle";
		private const string _locationGPreviewBody = "LocationGPreviewBody";
		private const string _locationGMainContent = "LocationGMainContent";
		#endregion

		#region Location H
		private const string _locationHPreviewTitle = "LocationHPreviewTitle";
		private const string _locationHPreviewBody = "LocationHPreviewBody";
		private const string _locationHMainContent = "LocationHMainContent";
		#endregion

		#region Location I
		private const string _locationIPreviewTitle = "LocationIPreviewTitle";
		private const string _locationIPreviewBody = "LocationIPreviewBody";
		private const string _locationIMainContent = "LocationIMainContent";
		#endregion

		#region Location J
		private const string _locationJPreviewTitle = "LocationJPreviewTitle";
		private const string _locationJPreviewBody = "LocationJPreviewBody";
		private const string _locationJMainContent = "LocationJMainContent";
		#endregion

		/// <summary>
		/// This is null until InitDictionary runs, and each call replaces it with a new dictionary,
		/// so a reader holding the old reference keeps the old content. Only locations A to J are
		/// keys, so looking up ELocationIds.None or any other id throws KeyNotFoundException.
		/// </summary>
		public static Dictionary<ELocationIds, HotSpotData> HotSpotContent;

		#region Location A
		/// <summary>
		/// The starting values repeat the key names; for example, LocationAPreviewTitle holds
		/// "LocationAPreviewTitle" until ImportText overwrites it.
		/// </summary>
		public static string LocationAPreviewTitle = "LocationAPreviewTitle";
		public static string LocationAPreviewBody = "LocationAPreviewBody";
		public static string LocationAMainContent = "LocationAMainContent";
		#endregion

		#region Location B
		public static string LocationBPreviewTitle = "LocationBPreviewTitle";
		public static string LocationBPreviewBody = "LocationBPreviewBody";
		public static string LocationBMainContent = "LocationBMainContent";
		#endregion

		#region Location C
		public static string LocationCPreviewTitle = "LocationCPreviewTitle";
		public static string LocationCPreviewBody = "LocationCPreviewBody";
		public static string LocationCMainContent = "LocationCMainContent";
		#endregion

		#region Location D
		public static string LocationDPreviewTitle = "LocationDPreviewTitle";
		public static string LocationDPreviewBody = "LocationDPreviewBody";
		public static string LocationDMainContent = "LocationDMainContent";
		#endregion

		#region Location E
		public static string LocationEPreviewTitle = "LocationEPreviewTitle";
		public static string LocationEPreviewBody = "LocationEPreviewBody";
		public static string LocationEMainContent = "LocationEMainContent";
		#endregion

		#region Location F
		public static string LocationFPreviewTitle = "LocationFPreviewTitle";
		public static string LocationFPreviewBody = "LocationFPreviewBody";
		public static string LocationFMainContent = "LocationFMainContent";
		#endregion

		#region Location G
		public static string LocationGPreviewTitle = "LocationGPreviewTitle";
		public static string LocationGPreviewBody = "LocationGPreviewBody";
		public static string LocationGMainContent = "LocationGMainContent";
		#endregion

		#region Location H
		public static string LocationHPreviewTitle = "LocationHPreviewTitle";
		public static string LocationHPreviewBody = "LocationHPreviewBody";
		public static string LocationHMainContent = "LocationHMainContent";
		#endregion

		#region Location I
		public static string LocationIPreviewTitle = "LocationIPreviewTitle";
		public static string LocationIPreviewBody = "LocationIPreviewBody";
		public static string LocationIMainContent = "LocationIMainContent";
		#endregion

		#region Location J
		/// <summary>
		/// LocationJ is the last of the ten. Adding a location needs a new key constant, three
		/// fields, three ImportText assignments, a dictionary entry and a matching ELocationIds
		/// value.
		/// </summary>
		public static string LocationJPreviewTitle = "LocationJPreviewTitle";
		public static string LocationJPreviewBody = "LocationJPreviewBody";
		public static string LocationJMainContent = "LocationJMainContent";
		#endregion

		/// <summary>
		/// Reads the thirty keys in location order, with A's three first and J's three last.
		/// </summary>
		public static void ImportText(Dictionary<string, string> languageDictionary)
		{
			// Each field is overwritten in place. On a second import with another language, the
			// old text is replaced here first and then in the rebuilt dictionary.
			LocationAPreviewTitle = languageDictionary[_locationAPreviewTitle];
			LocationAPreviewBody = languageDictionary[_locationAPreviewBody];
			LocationAMainContent = languageDictionary[_locationAMainContent];
			LocationBPreviewTitle = languageDictionary[_locationBPreviewTitle];
			LocationBPreviewBody = languageDictionary[_locationBPreviewBody];
			LocationBMainContent = languageDictionary[_locationBMainContent];
			LocationCPreviewTitle = languageDictionary[_locationCPreviewTitle];
			LocationCPreviewBody = languageDictionary[_locationCPreviewBody];
			LocationCMainContent = languageDictionary[_locationCMainContent];
			LocationDPreviewTitle = languageDictionary[_locationDPreviewTitle];
			LocationDPreviewBody = languageDictionary[_locationDPreviewBody];
			LocationDMainContent = languageDictionary[_locationDMainContent];
			LocationEPreviewTitle = languageDictionary[_locationEPreviewTitle];
			LocationEPreviewBody = languageDictionary[_locationEPreviewBody];
			LocationEMainContent = languageDictionary[_locationEMainContent];
			LocationFPreviewTitle = languageDictionary[_locationFPreviewTitle];
			LocationFPreviewBody = languageDictionary[_locationFPreviewBody];
			LocationFMainContent = languageDictionary[_locationFMainContent];
			LocationGPreviewTitle = languageDictionary[_locationGPreviewTitle];
			LocationGPreviewBody = languageDictionary[_locationGPreviewBody];
			LocationGMainContent = languageDictionary[_locationGMainContent];
			LocationHPreviewTitle = languageDictionary[_locationHPreviewTitle];
			LocationHPreviewBody = languageDictionary[_locationHPreviewBody];
			LocationHMainContent = languageDictionary[_locationHMainContent];
			LocationIPreviewTitle = languageDictionary[_locationIPreviewTitle];
			LocationIPreviewBody = languageDictionary[_locationIPreviewBody];
			LocationIMainContent = languageDictionary[_locationIMainContent];
			LocationJPreviewTitle = languageDictionary[_locationJPreviewTitle];
			LocationJPreviewBody = languageDictionary[_locationJPreviewBody];
			// If only LocationJMainContent is missing, the twenty-nine earlier fields already hold
			// the new text when KeyNotFoundException is thrown, and HotSpotContent keeps its
			// previous entries.
			LocationJMainContent = languageDictionary[_locationJMainContent];

			// This runs last so the dictionary is built from the newly imported strings rather
			// than the previous values.
			InitDictionary();
		}

		/// <summary>
		/// This is public, unlike the InitDictionary methods of the other string holders, so
		/// callers can build the dictionary directly from whatever the fields currently hold.
		/// </summary>
		public static void InitDictionary()
		{
			// Strings are immutable, so each HotSpotData keeps the values read here, and changing
			// a public field afterwards has no effect until this method runs again. The
			// PreviewBody field feeds the PreviewContent property, and each location's three
			// strings come from that location's own fields.
			HotSpotContent = new Dictionary<ELocationIds, HotSpotData>()
			{
				{ ELocationIds.LocationA, new HotSpotData()
					{
						PreviewTitle = LocationAPreviewTitle,
						PreviewContent = LocationAPreviewBody,
						MainContent = LocationAMainContent
					}
				},

				{ ELocationIds.LocationB, new HotSpotData()
					{
						PreviewTitle = LocationBPreviewTitle,
						PreviewContent = LocationBPreviewBody,
						MainContent = LocationBMainContent
					}
				},

				{ ELocationIds.LocationC, new HotSpotData()
					{
						PreviewTitle = LocationCPreviewTitle,
						PreviewContent = LocationCPreviewBody,
						MainContent = LocationCMainContent
					}
				},

				{ ELocationIds.LocationD, new HotSpotData()
					{
						PreviewTitle = LocationDPreviewTitle,
						PreviewContent = LocationDPreviewBody,
						MainContent = LocationDMainContent
					}
				},
				
				{ ELocationIds.LocationE, new HotSpotData()
					{
						PreviewTitle = LocationEPreviewTitle,
						PreviewContent = LocationEPreviewBody,
						MainContent = LocationEMainContent
					}
				},
				{ ELocationIds.LocationF, new HotSpotData()
					{
						PreviewTitle = LocationFPreviewTitle,
						PreviewContent = LocationFPreviewBody,
						MainContent = LocationFMainContent
					}
				},

				{ ELocationIds.LocationG, new HotSpotData()
					{
						PreviewTitle = LocationGPreviewTitle,
						PreviewContent = LocationGPreviewBody,
						MainContent = LocationGMainContent
					}
				},

				{ ELocationIds.LocationH, new HotSpotData()
					{
						PreviewTitle = LocationHPreviewTitle,
						PreviewContent = LocationHPreviewBody,
						MainContent = LocationHMainContent
					}
				},

				{ ELocationIds.LocationI, new HotSpotData()
					{
						PreviewTitle = LocationIPreviewTitle,
						PreviewContent = LocationIPreviewBody,
						MainContent = LocationIMainContent
					}
				},

				{ ELocationIds.LocationJ, new HotSpotData()
					{
						PreviewTitle = LocationJPreviewTitle,
						PreviewContent = LocationJPreviewBody,
						MainContent = LocationJMainContent
					}
				}
			};
		}
	}
}
