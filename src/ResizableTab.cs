/*
 * Tab button whose label switches between a short closed title and a long open title, both taken
 * from the document dictionary for DocumentType. InitOpen disables the button and shows the
 * content with the long title, and InitClosed reverses both. OpenTab hands the switch to
 * TheTabManager, which must be set before it is called.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class ResizableTab : MonoBehaviour
{

    public GameObject TabContent;
    public EDocuments DocumentType;

    public Button TabButton
    {
        get { return GetComponent<Button>(); }
    }

    public Text ButtonText
    {
        get { return TabButton.GetComponentInChildren<Text>(); }
    }

    public LayoutElement TabLayoutElement
    {
        get { return GetComponent<LayoutElement>(); }
    }

    public TabManager TheTabManager { get; set; }

    public string _closedText;
    public string _openText;

    // Use this for initialization
    public void Awake()
    {
        // CriticalThinkingGoalOption skips the lookup, so its titles are whatever the serialized
        // _closedText and _openText fields hold.
        if (DocumentType != EDocuments.CriticalThinkingGoalOption)
        {
            _closedText = Strings.DocumentContentStrings.DocumentDictionary[DocumentType].ShortTitle;
            _openText = Strings.DocumentContentStrings.DocumentDictionary[DocumentType].LongTitle;
        }

        ButtonText.text = _closedText;
    }

    public void OpenTab()
    {
        TheTabManager.OpenTab(this);
    }

    public void InitOpen()
    {
        TabButton.interactable = false;
        ButtonText.text = _openText;
        TabContent.SetActive(true);
    }

    public void InitClosed()
    {
        TabButton.interactable = true;
        ButtonText.text = _closedText;
        TabContent.SetActive(false);
    }
}
