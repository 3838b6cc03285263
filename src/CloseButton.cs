/*
 * Labels the child Text with the shared close-button string on Awake and forwards each click of
 * the sibling Button to OnButtonPress.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class CloseButton : MonoBehaviour
{
    private Button _theButton;
    private Text _buttonText;

    public UnityEvent OnButtonPress;

    public void Awake()
    {
        _theButton = GetComponent<Button>();
        _buttonText = GetComponentInChildren<Text>();

        _buttonText.text = Strings.Buttons.CloseButton;

        _theButton.onClick.AddListener(OnButtonPress.Invoke);
    }
}
