using UnityEngine;
using UnityEngine.UI;

public class ExitGame : MonoBehaviour
{
    private Text _buttonText;
	// Use this for initialization
	public void Start() {
        _buttonText = GetComponentInChildren<Text>();
        _buttonText.text = Strings.Buttons.ExitButton;
    }
	
	public void QuitGame()
    {
        Application.Quit();
    }
}
