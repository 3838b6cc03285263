/*
 * Float helpers: truncation to a given number of decimal places, a shared zero-tolerance constant,
 * and a NaN test.
 */
using UnityEngine;

/// <summary>
/// ToPlaces floors rather than rounds: 3.14159 to 2 places goes 314.159, then 314, then 3.14, while
/// -1.234 gives -1.24 because Floor moves toward negative infinity.
/// </summary>
public static class FloatExtensions {
  #region ToPlaces
  /// <summary>
  /// Useful to avoid float running out of precision
  /// </summary>
  public static float ToPlaces( this float theFloat, int decimalPlaces ) {
    // set a Floating point variable to ten to the power of the decimal places requested
    var powerOfTen = Mathf.Pow( 10, decimalPlaces );

    // Set another floating variable to the passed float multiplied by the 10 of the power
    var times10ed = theFloat * powerOfTen;

    //convert any left-over decimals into a full decimal digit (using Floor which rounds down to the nearest whole number)
    times10ed = Mathf.Floor( times10ed );

    // divide by 10 of the power to get full decimal to the place you need, return it
    times10ed /= powerOfTen;

    // return the float you have created
    return times10ed;
  }
  #endregion

  #region ZeroTolerance
  public const float ZeroTolerance = 0.1f;
  #endregion

  #region NaN
  /// <summary>
  /// Is this float a NaN reference.
  /// </summary>
  /// <param name="theFloat">Float to check.</param>
  public static bool IsNaN( this float theFloat ) {
    // NaN is the only float that does not equal itself, so this comparison is true only for NaN.
    return !( theFloat == theFloat );
  }
  #endregion
}
