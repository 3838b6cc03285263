/*
 * Tracks progress flags in memory: which characters have finished a conversation, which intro
 * choices were picked, and which goal definitions are unlocked. The flags are updated from the
 * static Character and Conversation events, but only while this component is enabled. Unity runs
 * Awake before the first OnEnable, so the dictionaries exist before any handler can fire, and they
 * are rebuilt whenever the component is created again.
 */
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Net.Mail;

namespace ISeeYouModule2
{
    public class DataManager : MonoBehaviour
    {
        public Dictionary<ECharacters, bool> ConversationLog;
        public Dictionary<EIntroChoices, bool> IntroChoices;
        public Dictionary<EGoalDefinitions, bool> UnlockedDefinitions;

        public List<EGoalDefinitions> ChosenDefinitions;

        public bool AllCharactersSpokenWith;

        /// <summary>
        /// Subscribing here and unsubscribing in OnDisable stops the static events from calling
        /// into a disabled or destroyed manager.
        /// </summary>
        public void OnEnable()
        {
            Events.Character.OnConversationFinished += LogConversation;
            Events.Conversation.OnIntroChoiceSelected += LogIntroChoice;
            Events.Conversation.OnGoalDefinitionUnlocked += LogGoalUnlocked;
        }

        public void OnDisable()
        {
            Events.Character.OnConversationFinished -= LogConversation;
            Events.Conversation.OnIntroChoiceSelected -= LogIntroChoice;
            Events.Conversation.OnGoalDefinitionUnlocked -= LogGoalUnlocked;
        }

        public void Awake()
        {
            InitDictionaries();
            InitLists();
        }

        /// <summary>
        /// Every key is added here ahead of time so the handlers can assign by index; an unseeded
        /// key would simply be added by the assignment. DefinitionC and DefinitionD start unlocked.
        /// </summary>
        private void InitDictionaries()
        {
            IntroChoices = new Dictionary<EIntroChoices, bool>
            {
                {EIntroChoices.Deliverables, false},
                {EIntroChoices.Island, false},
                {EIntroChoices.GoalSetting, false}
            };
            ConversationLog = new Dictionary<ECharacters, bool>
            {
                {ECharacters.Stakeholder1, false},
                {ECharacters.Stakeholder2, false},
                {ECharacters.Stakeholder3, false}
            };
            UnlockedDefinitions = new Dictionary<EGoalDefinitions, bool>
            {
                {EGoalDefinitions.DefinitionA, false},
                {EGoalDefinitions.DefinitionB, false},
                {EGoalDefinitions.DefinitionC, true},
                {EGoalDefinitions.DefinitionD, true},
                {EGoalDefinitions.DefinitionE, false},
                {EGoalDefinitions.DefinitionF, false},
                {EGoalDefinitions.DefinitionG, false},
                {EGoalDefinitions.DefinitionH, false},
                {EGoalDefinitions.DefinitionI, false},
                {EGoalDefinitions.DefinitionJ, false},
                {EGoalDefinitions.DefinitionK, false},
            };
        }

        public void InitLists()
        {
            ChosenDefinitions = new List<EGoalDefinitions>();
        }

        private void LogIntroChoice(EIntroChoices introChoice)
        {
            // Selecting the same choice again just sets the same flag to true again.
            IntroChoices[introChoice] = true;
            Debug.LogError(string.Format("Logging choice - {0}", introChoice));
        }

        private void LogConversation(ECharacters characterid)
        {
            ConversationLog[characterid] = true;

            // Recalculated after each conversation. With the three seeded characters it becomes
            // true only once all three have finished; after only Stakeholder1 and Stakeholder2 it
            // is still false.
            AllCharactersSpokenWith = ConversationLog.All(x => x.Value == true);
        }

        private void LogGoalUnlocked(EGoalDefinitions goalDefinition)
        {
            UnlockedDefinitions[goalDefinition] = true;
        }

        private void LogChosenDefinitions()
        {
        }
    }
}
