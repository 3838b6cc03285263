/*
 * Colour helpers. Set* returns a copy with one channel replaced and Change* returns a copy with
 * one channel shifted by a delta. SetColor* rewrites one channel of a Material's main colour, and
 * ToStringHex formats RGB as hex digits. Color is a struct, so the Color versions leave the
 * original untouched and the caller must keep the result.
 */
using UnityEngine;

public static class ColorExtensions {
  public static Color SetR( this Color thisColor, float value) {
    return new Color( value, thisColor.g, thisColor.b, thisColor.a );
  }
  public static Color SetG( this Color thisColor, float value ) {
    return new Color( thisColor.r, value, thisColor.b, thisColor.a );
  }
  public static Color SetB( this Color thisColor, float value ) {
    return new Color( thisColor.r, thisColor.g, value, thisColor.a );
  }
  public static Color SetA( this Color thisColor, float value ) {
    return new Color( thisColor.r, thisColor.g, thisColor.b, value );
  }
  public static Color ChangeR( this Color thisColor, float delta ) {
    // Nothing clamps the sum, so a channel can leave the 0..1 range.
    return new Color( thisColor.r + delta, thisColor.g , thisColor.b, thisColor.a );
  }
  public static Color ChangeG( this Color thisColor, float delta ) {
    return new Color( thisColor.r, thisColor.g + delta, thisColor.b, thisColor.a );
  }
  public static Color ChangeB( this Color thisColor, float delta ) {
    return new Color( thisColor.r, thisColor.g , thisColor.b + delta, thisColor.a );
  }
  public static Color ChangeA( this Color thisColor, float delta ) {
    return new Color( thisColor.r, thisColor.g, thisColor.b, thisColor.a + delta );
  }

  public static void SetColorR( this Material thisMat, float value ) {
    // material.color returns a struct copy, so one field cannot be set in place; the whole colour
    // is rebuilt and assigned back.
    thisMat.color = new Color( value, thisMat.color.g, thisMat.color.b, thisMat.color.a );
  }
  public static void SetColorG( this Material thisMat, float value ) {
    thisMat.color = new Color( thisMat.color.r, value, thisMat.color.b, thisMat.color.a );
  }
  public static void SetColorB( this Material thisMat, float value ) {
    thisMat.color = new Color( thisMat.color.r, thisMat.color.g, value, thisMat.color.a );
  }
  public static void SetColorA( this Material thisMat, float value ) {
    thisMat.color = new Color( thisMat.color.r, thisMat.color.g, thisMat.color.b, value );
  }

  /// <summary>
  /// Alpha is omitted and the cast truncates, so 0.5 gives 127, "7F". Channels are not clamped, so
  /// 1.2 gives 306, which prints as three digits, "132".
  /// </summary>
  public static string ToStringHex( this Color theColor ) {
    var r = ( (int) ( theColor.r * 255 ) ).ToString( "X2" );
    var g = ( (int)( theColor.g * 255)).ToString( "X2" );
    var b = ( (int)( theColor.b * 255)).ToString( "X2" );

    return r + g + b;
  }
}
