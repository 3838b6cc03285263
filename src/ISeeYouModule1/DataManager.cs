/*
 * Listens to game events and records player progress. Each viewed location, read document and
 * finished conversation sets its log entry to true and recomputes an all-done flag; the last
 * chosen location is stored as given. ScoreManager reads the three flags and ChosenLocation when
 * it builds the score popup. A clear-data event resets every log entry, every flag and the chosen
 * location.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

namespace ISeeYouModule1
{
public class DataManager : MonoBehaviour 
{
	public Dictionary<ELocationIds, bool> LocationLog;

	public Dictionary<EDocuments, bool> DocumentsLog;

	public Dictionary<ECharacters, bool> ConversationLog;

	public bool AllLocationsChecked;

	public bool AllDocumentsRead;

	public bool AllCharactersSpokenWith;

	public ELocationIds ChosenLocation;

	/// <summary>
	/// Handlers are added here and removed in OnDisable in matching pairs. A disabled manager
	/// therefore stops logging, and re-enabling it does not subscribe any handler twice.
	/// </summary>
	public void OnEnable()
	{
		Events.Location.OnLocationViewed += LogLocationVisited;
		Events.Location.OnLocationChosen += LogChosenLocation;
		Events.Documentation.OnDocumentViewed += LogDocumentViewed;
		Events.Character.OnConversationFinished += LogConversation;
		Events.Data.OnUserDataClear += ClearUserData;
	}

	public void OnDisable()
	{
		Events.Location.OnLocationViewed -= LogLocationVisited;
		Events.Location.OnLocationChosen -= LogChosenLocation;
		Events.Documentation.OnDocumentViewed -= LogDocumentViewed;
		Events.Character.OnConversationFinished -= LogConversation;
		Events.Data.OnUserDataClear -= ClearUserData;
	}

	/// <summary>
	/// Unity runs Awake before the first OnEnable, so the logs exist before any handler can write
	/// to them.
	/// </summary>
	void Awake()
	{
		InitDictionaries();
	}

	private void InitDictionaries()
	{
		LocationLog = new Dictionary<ELocationIds, bool>()
		{
			{ ELocationIds.LocationA, false },
			{ ELocationIds.LocationB, false },
			{ ELocationIds.LocationC, false },
			{ ELocationIds.LocationD, false },
			{ ELocationIds.LocationE, false },
			{ ELocationIds.LocationF, false },
			{ ELocationIds.LocationG, false },
			{ ELocationIds.LocationH, false },
			{ ELocationIds.LocationI, false },
			{ ELocationIds.LocationJ, false },
		};

		DocumentsLog = new Dictionary<EDocuments, bool>()
		{
			{ EDocuments.CompanyPolicy, false },
			{ EDocuments.CaseStudy1, false },
			{ EDocuments.CaseStudy2, false },
			{ EDocuments.CaseStudy3, false },
			{ EDocuments.CulturalBackground, false }
		};

		ConversationLog = new Dictionary<ECharacters, bool>()
		{
			{ ECharacters.LukasNovak, false },
			{ ECharacters.CiaraOBrien, false }
		};
	}

	void LogLocationVisited(ELocationIds locationId)
	{
		LocationLog[locationId] = true;

		// This is recomputed on every view. After nine of the ten locations the result is false,
		// and the tenth makes it true; viewing a location again changes nothing.
		AllLocationsChecked = LocationLog.All(x => x.Value == true);

	}

	void LogDocumentViewed(EDocuments documentId)
	{
		DocumentsLog[documentId] = true;

		AllDocumentsRead = DocumentsLog.All(x => x.Value == true);
	}

	void LogConversation(ECharacters characterId)
	{
		Debug.LogError(string.Format("Logging conversation with {0}", characterId));

		ConversationLog[characterId] = true;

		AllCharactersSpokenWith = ConversationLog.All(x => x.Value == true);
	}

	void LogChosenLocation(ELocationIds locationId)
	{
		ChosenLocation = locationId;
	}

	void ClearUserData()
	{
		// The keys are copied to a list first so the loop does not enumerate the dictionary it is
		// writing to. The key sets stay the same and only the values are reset.
		foreach (var entry in LocationLog.Keys.ToList())
		{
			LocationLog[entry] = false;
		}

		foreach (var entry in DocumentsLog.Keys.ToList())
		{
			DocumentsLog[entry] = false;
		}

		foreach (var entry in ConversationLog.Keys.ToList())
		{
			ConversationLog[entry] = false;
		}

		AllLocationsChecked = false;
		AllDocumentsRead = false;
		AllCharactersSpokenWith = false;

		ChosenLocation = ELocationIds.None;
	}
}
}
