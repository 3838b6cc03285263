/*
 * ClearUserData notifies OnUserDataClear subscribers that user data should be cleared, and nothing
 * happens when there are no subscribers.
 */
using UnityEngine;

namespace Events
{
    public class Data
    {
        public delegate void DataHandler();

        public static event DataHandler OnUserDataClear;

        public static void ClearUserData()
        {
            if (OnUserDataClear != null)
            {
                OnUserDataClear();
            }
        }
    }
}
