/*
 * Button component that labels itself with the localised play text and whose StartTheGame loads
 * StartingLevel.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartGame : MonoBehaviour
{
    public ELevel StartingLevel;

    private Text _buttonText;
    
    // Use this for initialization
    public void Start () {
        _buttonText = GetComponentInChildren<Text>();
        _buttonText.text = Strings.Buttons.PlayButton;
	}

    public void StartTheGame()
    {
        LevelLoader.LoadLevel(StartingLevel);
    }
  
}
