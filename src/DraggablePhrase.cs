/*
 * A phrase dragged between the activity's phrase container and its goal slots. Beginning a drag
 * makes it ActivityManager's SelectedPhrase and, if it sits in a slot, asks the manager to remove
 * it; the drag follows the pointer; ending asks the manager for an endpoint and recounts phrases.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class DraggablePhrase : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public EGoalDefinitions GoalId;
    public GoalDefinitionActivity ActivityManager;
    public Text PhraseText;
    public GoalDefinitionSlot ContainingSlot;
    public LineController PhraseLine;

    public void OnBeginDrag(PointerEventData eventData)
    {
        ActivityManager.SelectedPhrase = this;

        if (ContainingSlot != null)
        {
            ActivityManager.RemoveFromSlot();
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        ActivityManager.RequestEndpoint();
        ActivityManager.CalculatePhraseCount();
    }

    public void AssignToSlot(GoalDefinitionSlot slot)
    {
        ContainingSlot = slot;
        // Reparented without keeping world position and then zeroed, so it sits at the slot's
        // origin with its line hidden.
        transform.SetParent(slot.Container, false);
        transform.localPosition = Vector3.zero;
        PhraseLine.ShouldRenderLine(false);
    }

    public void SetToBase()
    {
        ContainingSlot = null;
        transform.SetParent(ActivityManager.PhraseContainer, false);
        PhraseLine.ShouldRenderLine(true);
    }
}
