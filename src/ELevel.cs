/*
 * Levels that LevelLoader maps to scene names; None maps to empty.
 */
using UnityEngine;

public enum ELevel
{
    None,
    Loading,
    TitleScreen,
    Intro,
    HotSpotMap,
    TitleScreen2,
    Intro2,
    OfficeMap,
}
