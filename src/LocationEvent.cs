/*
 * MarkAsVisited raises the location-viewed event for the configured LocationId.
 */
using UnityEngine;
using UnityEngine.UI;
using Event = Events.Location;

public class LocationEvent : MonoBehaviour
{
    public ELocationIds LocationId;

    public void MarkAsVisited()
    {
        Events.Location.ViewedLocation(LocationId);
    }
}
