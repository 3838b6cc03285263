/*
 * Computes and shows the end score. DisplayPopup resets the total and snapshots DataManager's
 * three completion flags. It then adds an interaction-combo score and a chosen-location score,
 * picks rating text by the resulting total, and raises the score popup event. Start must have run
 * first to find DataManager and build the combo table.
 */
using System;
using System.Linq;
using UnityEngine;
using Strings;

namespace ISeeYouModule1
{
public class ScoreManager : MonoBehaviour 
{
	private bool[] _scoreCombo;
	private DataCombos _combos;
	private DataManager _data;

	private string _interactionText;
	private string _locationText;
	private string _overallText;

	private int _interactionScore;
	private int _locationChoiceScore;
	private int _totalScore;

	public ScoreManager()
	{
	}
	
	public void Start () 
	{
		_data = GameObject.Find("ApplicationMaster").GetComponentInChildren<DataManager>();
		_combos = new DataCombos();
	}

	public void DefineInteractionType()
	{
		Debug.LogError(string.Format("Combo type is {0}-{1}-{2}", _scoreCombo[0], _scoreCombo[1], _scoreCombo[2]));

		// SequenceEqual compares element by element in order. For example, {true,false,true}
		// (locations done, documents not read, characters done) matches ComboC.
		var combo = _combos.DataCombo.FirstOrDefault(x => x.Value.SequenceEqual(_scoreCombo));

		_interactionText = IntertactionScore.InteractDictionary[combo.Key];

		_interactionScore = Scores.Interaction.InteractionScores[combo.Key];

		_totalScore += _interactionScore;
	}

	public void DefineLocationType()
	{
		_locationChoiceScore = Scores.LocationSelection.LocationScores[_data.ChosenLocation];

		_locationText = LocationSelectionScore.LocationDictionary[_data.ChosenLocation];

		_totalScore += _locationChoiceScore;
	}
	public void DefineOverallScore()
	{
		var combo = Scores.StarRating.StarRatingScores.FirstOrDefault(x => x.Value == _totalScore);

		_overallText = OverallScore.RatingDictionary[combo.Key];
	}

	public void DisplayPopup()
	{
		_totalScore = 0;

		_scoreCombo = new bool[]
		{
			_data.AllLocationsChecked,
			_data.AllDocumentsRead,
			_data.AllCharactersSpokenWith
		};

		DefineInteractionType();

		DefineLocationType();

		DefineOverallScore();

		// This runs after DefineOverallScore, so only the displayed number becomes 1; the rating
		// text was already chosen from the zero total.
		if (_totalScore == 0)
		{
			_totalScore = 1;
		}

		Events.Popup.ShowScorePopup(_totalScore, _interactionText, _locationText, _overallText);
	}
}
}
