/*
 * Marks a drop slot: pointer enter and exit set HoveringOver, which the activity reads to find the
 * target, and PhraseInSlot holds the phrase placed in it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GoalDefinitionSlot : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public bool HoveringOver;
    public DraggablePhrase PhraseInSlot;
    public Transform Container;
    
    public void OnPointerEnter(PointerEventData eventData)
    {
        HoveringOver = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        HoveringOver = false;
    }
}
