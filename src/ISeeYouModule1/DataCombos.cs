/*
 * Defines the eight three-flag patterns that classify how complete a session was, keyed by
 * EInteractionCombo. ScoreManager builds one of these and finds the key whose array equals its
 * flag snapshot.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ISeeYouModule1
{
public class DataCombos  
{
	public Dictionary<EInteractionCombo, bool[]> DataCombo;

	/// <summary>
	/// These are shared static arrays covering all eight true/false triples, each exactly once, so
	/// every possible snapshot matches one key. The dictionary holds references to these same
	/// arrays, not copies.
	/// </summary>
	private static bool[] _scoreComboA = new bool[] { true, true, true };
	private static bool[] _scoreComboB = new bool[] { false, true, true };
	private static bool[] _scoreComboC = new bool[] { true, false, true };
	private static bool[] _scoreComboD = new bool[] { true, true, false };
	private static bool[] _scoreComboE = new bool[] { true, false, false };
	private static bool[] _scoreComboF = new bool[] { false, true, false };
	private static bool[] _scoreComboG = new bool[] { false, false, true };
	private static bool[] _scoreComboH = new bool[] { false, false, false };

	public DataCombos()
	{
		DataCombo = new Dictionary<EInteractionCombo, bool[]>()
		{
			{EInteractionCombo.ComboA, _scoreComboA},
			{EInteractionCombo.ComboB, _scoreComboB},
			{EInteractionCombo.ComboC, _scoreComboC},
			{EInteractionCombo.ComboD, _scoreComboD},
			{EInteractionCombo.ComboE, _scoreComboE},
			{EInteractionCombo.ComboF, _scoreComboF},
			{EInteractionCombo.ComboG, _scoreComboG},
			{EInteractionCombo.ComboH, _scoreComboH},
		};
	}
}
}
