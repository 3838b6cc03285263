/*
 * Runs a drag-and-drop activity in which goal phrases are placed into slots. Awake finds the
 * DataManager under the ApplicationMaster object and fills phrase objects with the text of each
 * unlocked definition, giving each phrase this object as its ActivityManager. RequestEndpoint
 * places SelectedPhrase into an empty hovered slot or back at its base, and FinishGoalSelection
 * writes the filled slots' ids to the DataManager.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI.Extensions;

public class GoalDefinitionActivity : MonoBehaviour
{
    public List<GoalDefinitionSlot> PhraseSlots;
    public List<DraggablePhrase> Phrases;
    ISeeYouModule2.DataManager _data;

    public int AvailablePhraseCount;
    public float Angle;
    public DraggablePhrase SelectedPhrase;
    public RadialLayout TheRadialLayout;
    public Transform PhraseContainer;

    void Awake()
    {
        _data = GameObject.Find("ApplicationMaster")
            .GetComponentInChildren<ISeeYouModule2.DataManager>();

        InitPhrases();
    }

    public void InitPhrases()
    {
        // Text for every definition id; an unlocked id missing from this table throws
        // KeyNotFoundException at the lookup below.
        var definitionStrings = new Dictionary<EGoalDefinitions, string>
        {
            { EGoalDefinitions.DefinitionA, Strings.GoalDefinitionStrings.GoalStringA },
            { EGoalDefinitions.DefinitionB, Strings.GoalDefinitionStrings.GoalStringB },
            { EGoalDefinitions.DefinitionC, Strings.GoalDefinitionStrings.GoalStringC },
            { EGoalDefinitions.DefinitionD, Strings.GoalDefinitionStrings.GoalStringD },
            { EGoalDefinitions.DefinitionE, Strings.GoalDefinitionStrings.GoalStringE },
            { EGoalDefinitions.DefinitionF, Strings.GoalDefinitionStrings.GoalStringF },
            { EGoalDefinitions.DefinitionG, Strings.GoalDefinitionStrings.GoalStringG },
            { EGoalDefinitions.DefinitionH, Strings.GoalDefinitionStrings.GoalStringH },
            { EGoalDefinitions.DefinitionI, Strings.GoalDefinitionStrings.GoalStringI },
            { EGoalDefinitions.DefinitionJ, Strings.GoalDefinitionStrings.GoalStringJ },
            { EGoalDefinitions.DefinitionK, Strings.GoalDefinitionStrings.GoalStringK }
        };

        var availableDefinitionStrings = new Dictionary<EGoalDefinitions, string>();

        var unlockedDefinitions = 
            _data.UnlockedDefinitions.Where(definition => definition.Value);

        foreach (var definition in unlockedDefinitions)
        {
            Debug.LogError(string.Format("Found unlocked definition - {0}", definition.Key));
            availableDefinitionStrings.Add(definition.Key, definitionStrings[definition.Key]);
        }
        
        // The phrase order below follows whatever order Shuffle's result enumerates in.
        availableDefinitionStrings = availableDefinitionStrings.Shuffle();

        // One phrase object per available definition: with 3 unlocked, Phrases[0..2] are activated
        // and labelled and later phrases keep their current state, so Phrases needs at least that
        // many entries.
        for (int i = 0; i < availableDefinitionStrings.Count; i++)
        {
            var phrase = Phrases[i];
            phrase.gameObject.SetActive(true);
            phrase.GoalId = availableDefinitionStrings.ElementAt(i).Key;
            phrase.ActivityManager = this;
            phrase.PhraseText.text = availableDefinitionStrings.ElementAt(i).Value;
        }
    }

    public bool ShouldAssignPhrase()
    {
        var matchingSlot = PhraseSlots.FirstOrDefault(slot => slot.HoveringOver);

        if (matchingSlot == null)
        {
            return false;
        }

        // Only the first hovered slot in PhraseSlots is checked, and it qualifies only while it
        // holds no phrase.
        return matchingSlot && !matchingSlot.PhraseInSlot;
    }

    public void AssignToSlot()
    {
        var matchingSlot = PhraseSlots.First(slot => slot.HoveringOver);
        matchingSlot.PhraseInSlot = SelectedPhrase;

        SelectedPhrase.AssignToSlot(matchingSlot);
    }

    public void RemoveFromSlot()
    {
        SelectedPhrase.ContainingSlot.PhraseInSlot = null;
    }
    
    public void AssignToBase()
    {
        SelectedPhrase.SetToBase();
    }

    /// <summary>
    /// Chooses the drop target: an empty hovered slot takes the selected phrase, anything else
    /// sends it back to its base.
    /// </summary>
    public void RequestEndpoint()
    {
        if (ShouldAssignPhrase())
        {
            AssignToSlot();
        }
        else
        {
            AssignToBase();
        }
    }

    public void CalculatePhraseCount()
    {
        // Divides the circle among phrases in no slot, e.g. 4 free phrases give 90 degrees as the
        // layout's MinAngle; with 0 the division is skipped and the previous angle stays.
        var hasNoSlot = Phrases.FindAll(x => x.ContainingSlot == null);
        AvailablePhraseCount = hasNoSlot.Count;
        if (AvailablePhraseCount != 0)
        {
            Angle = 360f / AvailablePhraseCount;
            TheRadialLayout.MinAngle = Angle;
        }
    }

    public void FinishGoalSelection()
    {
        // Ids keep PhraseSlots order, and empty slots are skipped by the Unity null check on
        // PhraseInSlot.
        _data.ChosenDefinitions = PhraseSlots.Where(slot => slot.PhraseInSlot)
            .Select(slot => slot.PhraseInSlot.GoalId).ToList();
    }
}
