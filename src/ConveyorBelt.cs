/*
 * Moves items along a belt of station RectTransforms. AddItemToBelt spawns a copy of the
 * ConveyorItem template through TrashMan at station 0, refusing while an item sits there or the
 * belt is moving, then reparents it into ItemContainer. MoveConveyor waits while _isMoving is set,
 * starts MoveToNextStation for every active item, waits again, then has CheckForRemoval set
 * ItemToRemove. _isMoving is shared by all running moves, and Awake must run after
 * ConveyorStations is filled because it fixes the last index.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Events;

public class ConveyorBelt : MonoBehaviour
{
    public List<RectTransform> ConveyorStations;
    public List<ConveyorItem> ActiveConveyorItems;

    public GameObject ConveyorItem;
    public GameObject ItemContainer;

    public ConveyorItem ItemToRemove;

    [SerializeField]
    public ConveyorOptions Options;

    private int _activeItems;
    private int _maxConveyorSpaces;
    private ConveyorItem _itemToRemove;

    private bool _isMoving;

    public int ConveyorStationCount
    {
        get { return ConveyorStations.Count; }
    }

    public virtual void Awake()
    {
        _activeItems = 0;
        ActiveConveyorItems = new List<ConveyorItem>();
        // With the four stations Levels.Belt builds, the last index is 3, so items travel from
        // position 0 to 3.
        _maxConveyorSpaces = ConveyorStations.Count - 1;
    }

    public virtual IEnumerator MoveConveyor()
    {
        while (_isMoving) yield return null;
        yield return StartCoroutine(MoveAllConveyorItems());
        CheckForRemoval();
    }

    private IEnumerator MoveAllConveyorItems()
    {
        foreach (ConveyorItem item in ActiveConveyorItems)
        {
            StartCoroutine(MoveToNextStation(item));
        }
        while (_isMoving) yield return new WaitForEndOfFrame();
    }

    public virtual void AddItemToBelt()
    {
        // The ConveyorItem found is tested through UnityEngine.Object's bool conversion, which is
        // true when an item at position 0 exists.
        if (ActiveConveyorItems.FirstOrDefault(item => item.ConveyorPosition == 0) || _isMoving)
        {
            Debug.LogError("No room on conveyor");
            return;
        }

        GameObject item = TrashMan.spawn(ConveyorItem, Vector3.zero, Quaternion.identity);
        ConveyorItem newItem = item.GetComponent<ConveyorItem>();

        newItem.Belt = this;
        newItem.ConveyorPosition = 0;

        // Parenting to station 0 with a zero anchored position places the item on that station;
        // reparenting with worldPositionStays true then keeps it there inside ItemContainer.
        newItem.transform.SetParent(ConveyorStations[newItem.ConveyorPosition]);
        newItem.ConveyorRect.anchoredPosition = Vector2.zero;
        newItem.transform.localScale = Vector3.one;

        newItem.transform.SetParent(ItemContainer.transform, true);

        _activeItems++;

        ActiveConveyorItems.Add(newItem);

    }

    public virtual IEnumerator MoveToNextStation(ConveyorItem item)
    {
        Debug.LogError("MOVING");
        _isMoving = true;
        if (item.ConveyorPosition < _maxConveyorSpaces)
        {
            var from = ConveyorStations[item.ConveyorPosition].anchoredPosition;
            var to = ConveyorStations[item.ConveyorPosition + 1].anchoredPosition;

            float i = 0f;
            // rate is progress per second: a TransitionTime of 0.5 gives 2, so at 1/60 s frames i
            // reaches 1 after about 30 steps. Vector2.Lerp clamps i, so any overshoot past 1 lands
            // exactly on the next station.
            float rate = 1f / Options.TransitionTime;

            while (i < 1)
            {
                i += Time.deltaTime * rate;
                item.ConveyorRect.anchoredPosition = Vector2.Lerp(from, to, i);
                yield return new WaitForEndOfFrame();
            }
        }
        item.ConveyorPosition++;
        Debug.LogError(string.Format("{0}/{1}", item.ConveyorPosition, _maxConveyorSpaces));
        _isMoving = false;
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// This overload takes its endpoints directly and leaves ConveyorPosition unchanged.
    /// </summary>
    public virtual IEnumerator MoveToNextStation(ConveyorItem item, Vector2 from, Vector2 to)
    {
        Debug.LogError(string.Format("MOVING from - {0} to - {1}", from, to));
        _isMoving = true;
        float i = 0f;
        float rate = 1f / Options.TransitionTime;

        while (i < 1)
        {
            i += Time.deltaTime * rate;
            item.ConveyorRect.anchoredPosition = Vector2.Lerp(from, to, i);
            yield return new WaitForEndOfFrame();
        }
        _isMoving = false;
    }

    public virtual ConveyorItem CheckForRemoval()
    {
        Debug.LogError("CHECKING");
        // ItemToRemove is the first item at the last index, or null when none has reached it.
        ItemToRemove = ActiveConveyorItems.FirstOrDefault(item => item.ConveyorPosition == _maxConveyorSpaces);
        return ItemToRemove;
    }
}

[System.Serializable]
public class ConveyorOptions
{
    public float TransitionTime;
}
