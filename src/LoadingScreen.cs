/*
 * Cycles the loading label through four strings with a growing number of dots, one step every half
 * second, in a coroutine with no end condition.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingScreen : MonoBehaviour
{
    public Text LoadingText;

    private string[] _loadingStrings = new string[]
    {
       "Loading",
       "Loading.",
       "Loading..",
       "Loading..."
    };

    void Start()
    {
        StartCoroutine(AnimateLoadingText());
    }

    private IEnumerator AnimateLoadingText()
    {
        int i = 0;
        while (true)
        {
            yield return new WaitForSeconds(0.5f);
            // The index steps before the text is set, so the first change, after 0.5 s, shows
            // Loading.; past the last string it wraps to 0.
            i++;
            if (i >= _loadingStrings.Length)
            {
                i = 0;
            }
            LoadingText.text = _loadingStrings[i];
            yield return new WaitForEndOfFrame();
        }
    }
}
