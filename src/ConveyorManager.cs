/*
 * Awake wires four UI buttons to two conveyor belts. The control buttons start that belt's
 * MoveConveyor coroutine on this manager, and the add buttons put a new item on that belt.
 */
using UnityEngine;
using UnityEngine.UI;


public class ConveyorManager : MonoBehaviour
{
    public UpperConveyorBelt UpperBelt;
    public LowerConveyorBelt LowerBelt;
    public Button UpperConveyorControl;
    public Button LowerConveyorControl;
    public Button AddMaterialUpper;
    public Button AddMaterialLower;

    public void Awake()
    {
        InitConveyors();
    }

    private void InitConveyors()
    {
        UpperConveyorControl.onClick.AddListener(OperateUpperConveyor);
        AddMaterialUpper.onClick.AddListener(AddMaterialToUpper);

        LowerConveyorControl.onClick.AddListener(OperateLowerConveyor);
        AddMaterialLower.onClick.AddListener(AddMaterialToLower);
    }

    public void OperateUpperConveyor()
    {
        // The coroutine is owned by this manager, so deactivating or destroying the manager stops
        // the belt partway through its movement.
        StartCoroutine(UpperBelt.MoveConveyor());
    }

    public void OperateLowerConveyor()
    {
        StartCoroutine(LowerBelt.MoveConveyor());
    }

    public void AddMaterialToUpper()
    {
        UpperBelt.AddItemToBelt();
    }

    public void AddMaterialToLower()
    {
        LowerBelt.AddItemToBelt();
    }
}
