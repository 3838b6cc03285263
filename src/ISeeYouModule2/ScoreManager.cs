/*
 * Computes a module score that starts at 1. DefineIntroDecisionScore adds one if the GoalSetting
 * intro choice was made and subtracts one otherwise. DefineSelectedGoalsScore adds each chosen
 * definition's value and logs the total. Both read the DataManager found in Start.
 */
using ISeeYouModule2;
using UnityEngine;

namespace ISeeYouModule2
{
    public class ScoreManager : MonoBehaviour
    {
        private DataManager _data;

        private int _baseScore = 1;

        // Use this for initialization
        public void Start()
        {
            _data = GameObject.Find("ApplicationMaster")
                .GetComponentInChildren<DataManager>();
        }

        public void DefineIntroDecisionScore()
        {
            // For example, with GoalSetting chosen the score becomes 2, otherwise 0; each further
            // call applies the change again.
            if (_data.IntroChoices[EIntroChoices.GoalSetting])
            {
                _baseScore++;
            }
            else
            {
                _baseScore--;
            }
        }

        public void DefineSelectedGoalsScore()
        {
            var goalValues = GetComponent<Strings.GoalDefinitionStrings>().GoalStringValues;

            foreach (var goal in _data.ChosenDefinitions)
            {
                _baseScore += goalValues[goal];
            }

            Debug.Log(string.Format("Module 2 score - {0}", _baseScore));
        }
    }
}
