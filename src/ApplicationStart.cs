using UnityEngine;
using System.Collections;

/// <summary>
/// Wait for the end of the first frame and then load the start level.
/// </summary>
public class ApplicationStart : MonoBehaviour
{
    public ELevel LevelToStart;

    private IEnumerator Start()
    {
        yield return new WaitForEndOfFrame();
        yield return LevelLoader.LoadLevel(LevelToStart, false);
    }
    
}
