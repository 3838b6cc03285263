/*
 * On Awake, fills PageContent with the main text that the shared document dictionary holds for
 * DocumentType.
 */
using UnityEngine;
using UnityEngine.UI;

public class DocumentPage : MonoBehaviour
{
    public EDocuments DocumentType;
    public Text PageContent;

    public void Awake()
    {
        PageContent.text = Strings.DocumentContentStrings.DocumentDictionary[DocumentType].MainContent;
    }
}
