/*
 * Loads scenes by ELevel through one persistent LevelLoader instance. Awake stores the instance
 * and its CoroutineController in static fields and fills the ELevel-to-scene-name table, so the
 * static LoadLevel works only after some LevelLoader has woken. A load records the previous and
 * new level, switches synchronously to the Loading scene, waits one second, then loads the target
 * scene asynchronously and yields until it is done.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PixelCrushers.DialogueSystem;
using UnityEngine;

public class LevelLoader : MonoBehaviour
{
    public static ELevel CurrentLevel;
    public static string CurrentLevelName;
    public static ELevel LastLevel;


    public GameObject LevelSpawner;

    public Dictionary<ELevel, GameObject> DebugELevelContainers;
    public Dictionary<ELevel, string> DebugELevelNames;

    private static CoroutineController coroutine;
    private AsyncOperation _op;

    private static LevelLoader thisLoader;

    private void Awake()
    {
        // Keeps the loader alive across the scene switches it performs itself.
        DontDestroyOnLoad(gameObject);
        LastLevel = ELevel.None;
        CurrentLevel = ELevel.None;
        coroutine = GetComponent<CoroutineController>();
        thisLoader = this;
        SetupLevelNames();
    }


    private void SetupLevelNames()
    {
        DebugELevelContainers = new Dictionary<ELevel, GameObject>();
        DebugELevelNames = new Dictionary<ELevel, string>();
        // None maps to an empty string; every ELevel member gets an entry, so lookups by level
        // always find one.
        DebugELevelNames.Add(ELevel.None,           string.Empty                      );
        DebugELevelNames.Add(ELevel.Loading,        Strings.LevelNames.Loading        );
        DebugELevelNames.Add(ELevel.TitleScreen,    Strings.LevelNames.TitleScreen    );
        DebugELevelNames.Add(ELevel.Intro,          Strings.LevelNames.Intro          );
        DebugELevelNames.Add(ELevel.HotSpotMap,     Strings.LevelNames.HotSpotMap     );
        DebugELevelNames.Add(ELevel.TitleScreen2,   Strings.LevelNames.TitleScreen2   );
        DebugELevelNames.Add(ELevel.Intro2,         Strings.LevelNames.Intro2         );
        DebugELevelNames.Add(ELevel.OfficeMap,      Strings.LevelNames.OfficeMap      );

    }


    public static Coroutine LoadLevel(ELevel level, bool unloadCurrent = true)
    {
        return coroutine.Run(thisLoader._LoadLevel(level, unloadCurrent));
    }

    public IEnumerator _LoadLevel(ELevel level, bool unloadCurrent = false)
    {
        LastLevel = CurrentLevel;
        CurrentLevel = level;
        // Copies the scene name for the new level into CurrentLevelName.
        foreach (var debugELevelName in DebugELevelNames.Where(debugELevelName => CurrentLevel == debugELevelName.Key))
            CurrentLevelName = debugELevelName.Value;

        Application.LoadLevel(DebugELevelNames[ELevel.Loading]);

        yield return new WaitForSeconds(1);

        yield return coroutine.Run(_AddLevelToScene(level));   
    }

    private IEnumerator _AddLevelToScene(ELevel level)
    {
        _op = Application.LoadLevelAsync(DebugELevelNames[level]);

        // Yields one frame at a time until the async load reports done.
        while(!_op.isDone)
        {
            yield return _op.isDone;
        }
    }

}
