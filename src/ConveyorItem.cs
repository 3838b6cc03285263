/*
 * Stores an item's belt and slot index, and exposes its RectTransform and Rigidbody2D, which are
 * looked up again on each access.
 */
using UnityEngine;

public class ConveyorItem : MonoBehaviour
{
    public ConveyorBelt Belt;
    public int ConveyorPosition;

    public RectTransform ConveyorRect
    {
        get { return GetComponent<RectTransform>(); }
    }

    public Rigidbody2D Body
    {
        get { return GetComponent<Rigidbody2D>(); }
    }
}
