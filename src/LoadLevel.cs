/*
 * Component whose LoadTheLevel loads the configured LevelToLoad through LevelLoader.
 */
using PixelCrushers.DialogueSystem;
using UnityEngine;

public class LoadLevel : MonoBehaviour
{

    public ELevel LevelToLoad;
    
    
    public void LoadTheLevel()
    {
        LevelLoader.LoadLevel(LevelToLoad);
    }
}
