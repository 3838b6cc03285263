/*
 * Reads timing from an Animator's base layer (layer 0) and from its controller's clip list;
 * GetNormalizedTime returns -1 when a different state is current.
 */
using UnityEngine;

public static class AnimatorExtensions {
  public static float GetRuntimeAnimationLength( this Animator theAnimator, int clipIndex ) {
    // clipIndex indexes the controller's clip array, not a state, and an out-of-range index
    // throws.
    return theAnimator.runtimeAnimatorController.animationClips[ clipIndex ].length;
  }
  public static float GetNormalizedTime( this Animator theAnimator, string clipName ) {
    var animState = theAnimator.GetCurrentAnimatorStateInfo( 0 );
    if ( !animState.IsName( clipName ) ) {
      return -1;
    }
    return animState.normalizedTime;
  }
  public static bool IsRunning( this Animator theAnimator ) {
    var anim = theAnimator.GetCurrentAnimatorStateInfo( 0 );
    // True once the current state's normalized time is past 1, for example 1.2 after a pass has
    // completed, and no transition is under way.
    return anim.normalizedTime > 1f && !theAnimator.IsInTransition( 0 );
  }
}
