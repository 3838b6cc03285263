/*
 * Language options; LanguageCodeStrings gives codes for enGB and enLOL, not test.
 */
using System;
using Object = UnityEngine.Object;

public enum ELanguages
{
    enGB,
    enLOL,
    test,
}
