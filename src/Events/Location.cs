/*
 * Static hub with two location events that share one handler type. ViewedLocation raises
 * OnLocationViewed and LocationChosen raises OnLocationChosen, and each call is skipped when its
 * event has no subscribers.
 */
using UnityEngine;

namespace Events
{
    public class Location
    {
        public delegate void LocationHandler(ELocationIds locationId);

        public static event LocationHandler OnLocationViewed;
        public static event LocationHandler OnLocationChosen;
        public static void ViewedLocation(ELocationIds locationId)
        {
            if (OnLocationViewed != null)
            {
                OnLocationViewed(locationId);
            }
        }

        public static void LocationChosen(ELocationIds locationId)
        {
            if (OnLocationChosen != null)
            {
                OnLocationChosen.Invoke(locationId);
            }
        }
    }
}
