/*
 * Conveyor belt that, when the base removal check returns an item, reparents that item under
 * LowerConveyorSlot and animates it from its current anchored position to the slot's origin. Its
 * other overrides defer to ConveyorBelt.
 */
using UnityEngine;
using System.Collections;

public class UpperConveyorBelt : ConveyorBelt {

    public RectTransform LowerConveyorSlot;

    public override void Awake()
    {
        base.Awake();
    }

    public override IEnumerator MoveConveyor()
    {
        return base.MoveConveyor();
    }

    public override void AddItemToBelt()
    {
        base.AddItemToBelt();
    }

    public override IEnumerator MoveToNextStation(ConveyorItem item)
    {
        return base.MoveToNextStation(item);
    }

    public override ConveyorItem CheckForRemoval()
    {
        ConveyorItem item = base.CheckForRemoval();

        if(item)
        {
            Debug.LogError("BASE SAYS YES");
            item.transform.SetParent(LowerConveyorSlot.transform);
            StartCoroutine(MoveToNextStation(item, item.ConveyorRect.anchoredPosition, Vector2.zero));
        }
        else
        {
            Debug.LogError("BASE SAYS NO");
        }

        // Both branches return null, so callers of this override never receive the moved item.
        return null;
    }
}
