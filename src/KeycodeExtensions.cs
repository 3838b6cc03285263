/*
 * Classifies a KeyCode as a letter or digit key by comparing it with A to Z, the top-row Alpha0 to
 * Alpha9, and the numeric keypad Keypad0 to Keypad9.
 */
using UnityEngine;

public static class KeycodeExtensions {
  public static bool isAlphaNumeric( this KeyCode theKey ) {
    // This compares physical keys one by one rather than by range. Shift state plays no part, and
    // modifiers, punctuation, function keys and keypad operators all return false.
    return theKey == KeyCode.A ||
           theKey == KeyCode.B ||
           theKey == KeyCode.C ||
           theKey == KeyCode.D ||
           theKey == KeyCode.E ||
           theKey == KeyCode.F ||
           theKey == KeyCode.G ||
           theKey == KeyCode.H ||
           theKey == KeyCode.I ||
           theKey == KeyCode.J ||
           theKey == KeyCode.K ||
           theKey == KeyCode.L ||
           theKey == KeyCode.M ||
           theKey == KeyCode.N ||
           theKey == KeyCode.O ||
           theKey == KeyCode.P ||
           theKey == KeyCode.Q ||
           theKey == KeyCode.R ||
           theKey == KeyCode.S ||
           theKey == KeyCode.T ||
           theKey == KeyCode.U ||
           theKey == KeyCode.V ||
           theKey == KeyCode.W ||
           theKey == KeyCode.X ||
           theKey == KeyCode.Y ||
           theKey == KeyCode.Z ||
           theKey == KeyCode.Alpha0 ||
           theKey == KeyCode.Alpha1 ||
           theKey == KeyCode.Alpha2 ||
           theKey == KeyCode.Alpha3 ||
           theKey == KeyCode.Alpha4 ||
           theKey == KeyCode.Alpha5 ||
           theKey == KeyCode.Alpha6 ||
           theKey == KeyCode.Alpha7 ||
           theKey == KeyCode.Alpha8 ||
           theKey == KeyCode.Alpha9 ||
           theKey == KeyCode.Keypad0 ||
           theKey == KeyCode.Keypad1 ||
           theKey == KeyCode.Keypad2 ||
           theKey == KeyCode.Keypad3 ||
           theKey == KeyCode.Keypad4 ||
           theKey == KeyCode.Keypad5 ||
           theKey == KeyCode.Keypad6 ||
           theKey == KeyCode.Keypad7 ||
           theKey == KeyCode.Keypad8 ||
           theKey == KeyCode.Keypad9;
  }
}
