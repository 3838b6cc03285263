using UnityEngine;
using PixelCrushers.DialogueSystem;
using PixelCrushers.DialogueSystem.UnityGUI;


namespace PixelCrushers.DialogueSystem
{
    /// <summary>
    /// Deselected usable object delegate for OnDeselectedUsableObject.
    /// </summary>
    public delegate void DeselectedUsableObjectDelegate(Usable usable);
}
