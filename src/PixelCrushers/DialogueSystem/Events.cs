using UnityEngine;
using PixelCrushers.DialogueSystem;


namespace PixelCrushers.DialogueSystem
{
    /// <summary>
    /// Selected usable delegate for OnSelectedUsableObject.
    /// </summary>
    public delegate void SelectedUsableObjectDelegate(Usable usable);
}
