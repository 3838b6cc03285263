/*
 * Linear scans over a float array for its largest value, its smallest value, or its largest
 * magnitude; an empty array gives 0 from each.
 */
using UnityEngine;

public static class ArrayExtensions {
  public static float HighestFloatValue( this float[] theFloatArray ) {
    if ( theFloatArray.Length == 0 ) {
      return 0;
    }
    var theFloatValue = theFloatArray[ 0 ];
    foreach ( var t in theFloatArray ) { 
      if ( t > theFloatValue ) {
        theFloatValue = t;
      }
    }
    return theFloatValue;
  }
  public static float LowestFloatValue( this float[] theFloatArray ) {
    if ( theFloatArray.Length == 0 ) {
      return 0;
    }
    var theFloatValue = theFloatArray[ 0 ];
    foreach ( var t in theFloatArray ) {
      if ( t < theFloatValue ) {
        theFloatValue = t;
      }
    }
    return theFloatValue;
  }
  public static float AbsoluteHighesValue( this float[] theFloatArray ) {
    if ( theFloatArray.Length == 0 ) {
      return 0;
    }
    var theFloatValue = theFloatArray[ 0 ];
    foreach ( var t in theFloatArray ) {
      // This compares magnitudes but keeps the signed value, so for {3, -7} it keeps -7 and the
      // return gives 7.
      if ( Mathf.Abs( t ) > Mathf.Abs( theFloatValue ) ) {
        theFloatValue = t;
      }
    }
    return Mathf.Abs( theFloatValue );
  }
}
