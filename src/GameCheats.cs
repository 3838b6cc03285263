using UnityEngine;

public class GameCheats : MonoBehaviour {
    public bool EnableCheats;
    public ELevel SkipToLevel;

    void Update() {
        if( !EnableCheats )
        {
            return;
        }
        if( Input.GetKeyDown(KeyCode.Alpha1) )
        {
            Debug.LogError(string.Format("CHEAT ENABLED! - LOADING LEVEL {0}", SkipToLevel));
            LevelLoader.LoadLevel(SkipToLevel, true); 
        }
    }
}
