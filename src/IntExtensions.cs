using UnityEngine;

public static class IntExtensions {
  public static string ToBin(this int theInt, int len = 32 ) {
    // Recurses on arithmetically right-shifted values with a length counter; null concatenates as
    // empty, so 5 with len 4 gives "0101".
    return (len > 1 ? ToBin(theInt >> 1, len - 1) : null) + "01"[theInt & 1];
  }

  /// <summary>
  /// Pass us a number as PosX
  /// </summary>
  public static bool IsBitSet(this int theInt, int pos) {
    // pos counts from 0, so pos 3 tests the mask 8.
    return ((theInt & (1<<pos)) != 0);
  }

  public static bool IsEven(this int theInt) {
    return ( theInt % 2 == 0);
  }
  public static bool IsOdd( this int theInt ) {
    // C# % gives -1 for odd negatives, so testing for "not 0" classifies those correctly.
    return !( theInt % 2 == 0 );
  }
}
