/*
 * Three near-identical button behaviours each set their Unity Button's child Text from an entry in
 * Strings.Buttons and forward the button's clicks to an OnButtonPress UnityEvent wired in the
 * Inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class NoButton : MonoBehaviour
{
    public UnityEvent OnButtonPress;
    Button _theButton;
    Text _buttonText;

    public void Awake()
    {
        _theButton = GetComponent<Button>();
        _buttonText = GetComponentInChildren<Text>();
        _buttonText.text = Strings.Buttons.NoButton;
        // The listener is bound to the event instance present at Awake, so OnButtonPress must be
        // assigned by then; replacing the field later does not change what a click invokes.
        _theButton.onClick.AddListener(OnButtonPress.Invoke);
    }
}

public class SelectButton : MonoBehaviour
{
    public UnityEvent OnButtonPress;
    Button _theButton;
    Text _buttonText;

    public void Awake()
    {
        _theButton = GetComponent<Button>();
        _buttonText = GetComponentInChildren<Text>();
        _buttonText.text = Strings.Buttons.SelectButton;
        _theButton.onClick.AddListener(OnButtonPress.Invoke);
    }
}

public class YesButton : MonoBehaviour
{
    public UnityEvent OnButtonPress;
    Button _theButton;
    Text _buttonText;

    public void Awake()
    {
        _theButton = GetComponent<Button>();
        _buttonText = GetComponentInChildren<Text>();
        _buttonText.text = Strings.Buttons.YesButton;
        _theButton.onClick.AddListener(OnButtonPress.Invoke);
    }
}
