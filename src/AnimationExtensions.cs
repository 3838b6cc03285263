/*
 * Extension methods on the legacy Animation component that restart a named clip forwards, run it
 * backwards, or hold it on its first frame. Each one first checks that the clip exists, so an
 * unknown name does nothing.
 */
using UnityEngine;

public static class AnimationExtensions {
  public static void PlayForwards( this Animation theAnimation, string clipName ) {
    if ( theAnimation.GetClip( clipName ) != null ) {
      theAnimation.Stop( clipName );
      theAnimation[ clipName ].normalizedTime = 0;
      theAnimation[ clipName ].speed = 1;
      theAnimation.Play( clipName );
    }
  }
  public static void PlayBackwards( this Animation theAnimation, string clipName ) {
    if ( theAnimation.GetClip( clipName ) != null ) {
      // Stop rewinds the clip, so the point to run back from is read before it.
      var normalizedTime = theAnimation[ clipName ].normalizedTime;
      theAnimation.Stop( clipName );
      theAnimation[ clipName ].speed = -1f;
      // Clamping keeps the starting point within 0..1, so a clip can run backwards from a frame it
      // actually has; a clip at its start runs backwards from its end.
      theAnimation[ clipName ].normalizedTime = normalizedTime > 0 ? Mathf.Clamp01( normalizedTime ) : 1;
      theAnimation.Play( clipName );
    }
  }
  public static void RewindAll( this Animation theAnimation ) {
    foreach ( AnimationState anim in theAnimation ) {
      theAnimation.SetToStart( anim.name );
    }
  }
  public static void SetToStart( this Animation theAnimation, string clipName ) {
    if ( theAnimation.GetClip( clipName ) != null ) {
      theAnimation.Stop( clipName );
      theAnimation[ clipName ].normalizedTime = 0;
      // Speed zero leaves the clip playing but not advancing, so the object stays posed on the
      // clip's first frame.
      theAnimation[ clipName ].speed = 0;
      theAnimation.Play( clipName );
    }
  }
}
