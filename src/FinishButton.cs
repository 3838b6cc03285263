/*
 * Labels the child Text with the shared finish-button string on Awake and forwards each click of
 * the sibling Button to OnButtonPress.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class FinishButton : MonoBehaviour
{
    private Button _theButton;
    private Text _buttonText;

    public UnityEvent OnButtonPress;

    public void Awake()
    {
        _theButton = GetComponent<Button>();
        _buttonText = GetComponentInChildren<Text>();

        _buttonText.text = Strings.Buttons.FinishButton;

        _theButton.onClick.AddListener(OnButtonPress.Invoke);
    }
}
