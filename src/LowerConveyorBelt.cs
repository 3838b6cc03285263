/*
 * Conveyor belt with no behaviour of its own: each override passes straight through to the
 * ConveyorBelt base, which gives the manager's lower belt field its own type.
 */
using UnityEngine;
using System.Collections;

public class LowerConveyorBelt : ConveyorBelt
{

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
        return base.CheckForRemoval();
    }


}
