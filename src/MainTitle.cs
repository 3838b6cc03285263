/*
 * Sets the title text from Strings.TitleScreen.MainTitle once, on Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainTitle : MonoBehaviour
{
    public Text MainTitleText;

    public void Awake()
    {
        MainTitleText.text = Strings.TitleScreen.MainTitle;
    }
}
