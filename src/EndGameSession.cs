using UnityEngine;
using UnityEngine.UI;

public class EndGameSession : MonoBehaviour {
    public ELevel LevelToLoad;
    public bool ClearUserData;
    
    public void EndGame()
    {
        if( ClearUserData )
        {
            Events.Data.ClearUserData();
        }
    
        LevelLoader.LoadLevel(LevelToLoad, true);
    }
}
