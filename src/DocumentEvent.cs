/*
 * Raises the document-viewed event for DocumentId, either when MarkAsViewed is called or
 * automatically in Awake if EnableOnAwake is set.
 */
using UnityEngine;
using UnityEngine.UI;
using Event = Events.Documentation;

public class DocumentEvent : MonoBehaviour
{
    public EDocuments DocumentId;
    public bool EnableOnAwake;
    public void Awake()
    {
        if(EnableOnAwake)
        {
            MarkAsViewed();
        }
    }
    public void MarkAsViewed()
    {
        Events.Documentation.ViewedDocument(DocumentId);
    }
}
