/*
 * Keeps the Continue button hidden while this component is enabled and shows it again on disable.
 */
using UnityEngine;
using UnityEngine.UI;

public class HideContinue : MonoBehaviour
{
    public Button Continue;

    private void OnEnable()
    {
        Continue.gameObject.SetActive(false);
    }

    private void OnDisable()
    {
        Continue.gameObject.SetActive(true);
    }
}
