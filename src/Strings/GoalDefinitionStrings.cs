/*
 * Provides fixed English labels for eleven goals and a per-instance table of values for the eleven
 * EGoalDefinitions keys. Unlike the other string holders in Strings, it loads nothing from a
 * language dictionary.
 */
using System.Collections.Generic;
using UnityEngine;


namespace Strings
{
	public class GoalDefinitionStrings : MonoBehaviour
    {
        /// <summary>
        /// These static labels are shared by all instances and are set by initializers here rather
        /// than imported.
        /// </summary>
        public static string GoalStringA = "Investigate Cataleyo’s Background";
        public static string GoalStringB = "Survey for UVWater Facility Location";
        public static string GoalStringC = "Short-term Water Relief";
        public static string GoalStringD = "Long-term Water Sustainability";
        public static string GoalStringE = "Provide Shelter";
        public static string GoalStringF = "Supply Food";
        public static string GoalStringG = "Ensure Profitable Return";
        public static string GoalStringH = "Coordinate Rescue Operations";
        public static string GoalStringI = "Publicize Relief Efforts";
        public static string GoalStringJ = "Hire Locals";
        public static string GoalStringK = "Research New Technology";

		/// <summary>
		/// The table is public and mutable, so callers can change values after construction.
		/// </summary>
		public Dictionary<EGoalDefinitions, int> GoalStringValues;

        public GoalDefinitionStrings()
        {
            // The table is built in the constructor, so each instance gets its own copy.
            // DefinitionA through DefinitionC carry 1 and the other eight carry 0.
            GoalStringValues = new Dictionary<EGoalDefinitions, int>()
            {
                { EGoalDefinitions.DefinitionA, 1 },
                { EGoalDefinitions.DefinitionB, 1 },
                { EGoalDefinitions.DefinitionC, 1 },
                { EGoalDefinitions.DefinitionD, 0 },
                { EGoalDefinitions.DefinitionE, 0 },
                { EGoalDefinitions.DefinitionF, 0 },
                { EGoalDefinitions.DefinitionG, 0 },
                { EGoalDefinitions.DefinitionH, 0 },
                { EGoalDefinitions.DefinitionI, 0 },
                { EGoalDefinitions.DefinitionJ, 0 },
                { EGoalDefinitions.DefinitionK, 0 }
            };
        }
	}
}
