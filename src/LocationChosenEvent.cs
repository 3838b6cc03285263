/*
 * ChooseLocation raises the location-chosen event with the configured LocationId.
 */
using UnityEngine;

public class LocationChosenEvent : MonoBehaviour
{
    public ELocationIds LocationId;

    public void ChooseLocation()
    {
        Events.Location.LocationChosen(LocationId);
    }
}
