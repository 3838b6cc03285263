using UnityEngine;
using PixelCrushers.DialogueSystem;


namespace PixelCrushers.DialogueSystem
{
    /// <summary>
    /// Deselected usable object delegate for OnDeselectedUsableObject.
    /// </summary>
    public delegate void DeselectedUsableObjectDelegate(Usable usable);
}
