/*
 * Helpers that assign and play clips on an AudioSource, pick a random clip from an array, and fade
 * volume over time. The fades are IEnumerators, so they only run when passed to StartCoroutine on
 * some MonoBehaviour. Each frame they add deltaTime divided by overTime to a 0..1 progress value
 * and lerp the volume from its starting level toward the target. Cue playback first sets random
 * pitch, doppler and pan within the AudioCue's ranges, then plays a chosen or random clip.
 */
using System;
using UnityEngine;
using System.Collections;

public static class AudioSourceExtensions {

  public static void PlayClip( this AudioSource source, AudioClip clip ) {
    source.clip = clip;
    source.Play();
  }
  public static void PlayClip( this AudioSource source, AudioClip clip, bool loop ) {
    source.clip = clip;
    source.loop = loop;
    source.Play();
  }
  /// <summary>
  /// Calling this iterator only creates the enumerator; once iterated, it plays the clip, polls
  /// isPlaying once per frame, and invokes onComplete after playback ends.
  /// </summary>
  static IEnumerator PlayClipWithCompletion( this AudioSource source, AudioClip clip, Action onComplete ) {
    source.PlayClip(clip);
    while(source.isPlaying) {
      yield return null;
    }
    onComplete();
  }
  public static void PlayRandomClip( this AudioSource source, AudioClip[] clips ) {
    // Random returns default for an empty array, so the source is then given a null clip.
    source.PlayClip(clips.Random());
  }
  public static void PlayRandomClip( this AudioSource source, AudioClip[] clips, Action onComplete ) {
    GameObject.Find("ApplicationMaster").GetComponent<CoroutineController>().Run( source.PlayClipWithCompletion( clips.Random(), onComplete ) );
  }

  // FADE IN
  public static IEnumerator FadeAudioIn( this AudioSource source, float overTime) {
    var startingVolume = source.volume;
    var i = 0.0f;
    // Example: with overTime 2 at 60 fps each frame adds about 0.0083, so the fade finishes after
    // roughly 120 frames.
    var rate = 1.0f / overTime;
    source.Play();
    while ( i < 1.0f ) {
      i += UnityEngine.Time.deltaTime * rate;
      // Lerp clamps its factor, so overshooting 1 on the last frame still lands exactly on full
      // volume.
      source.volume = Mathf.Lerp(startingVolume, 1, i);
      yield return new WaitForEndOfFrame();
    }
  }
  /// <summary>
  /// Same fade but toward 'to'; it starts from whatever volume the source already has, so a source
  /// above 'to' gets quieter.
  /// </summary>
  public static IEnumerator FadeAudioIn( this AudioSource source, float to, float overTime ) {
    var startingVolume = source.volume;
    var i = 0.0f;
    var rate = 1.0f / overTime;
    source.Play();
    while ( i < 1.0f ) {
      i += UnityEngine.Time.deltaTime * rate;
      source.volume = Mathf.Lerp( startingVolume, to, i );
      yield return new WaitForEndOfFrame();
    }
  }
  //FADE OUT
  public static IEnumerator FadeAudioOut( this AudioSource source, float overTime ) {
    var startingVolume = source.volume;
    var i = 0.0f;
    var rate = 1.0f / overTime;
    while ( i < 1.0f ) {
      i += UnityEngine.Time.deltaTime * rate;
      source.volume = Mathf.Lerp( startingVolume, 0, i );
      yield return new WaitForEndOfFrame();
    }
    // Stop comes only after the loop, so the volume reaches 0 first, and it is left at 0 for any
    // later Play.
    source.Stop();
  }
  public static IEnumerator FadeAudioOut( this AudioSource source, float overTime, Action callback ) {
    var startingVolume = source.volume;
    var i = 0.0f;
    var rate = 1.0f / overTime;
    while ( i < 1.0f ) {
      i += UnityEngine.Time.deltaTime * rate;
      source.volume = Mathf.Lerp( startingVolume, 0, i );
      yield return new WaitForEndOfFrame();
    }
    source.Stop();
    // The callback runs after Stop; a null callback throws here.
    callback();
  }
  public static IEnumerator FadeAudioOut( this AudioSource source, float to, float overTime ) {
    var startingVolume = source.volume;
    var i = 0.0f;
    var rate = 1.0f / overTime;
    while ( i < 1.0f ) {
      i += UnityEngine.Time.deltaTime * rate;
      source.volume = Mathf.Lerp( startingVolume, to, i );
      yield return new WaitForEndOfFrame();
    }
    // The source is stopped once the fade ends, even when 'to' is above zero.
    source.Stop();
  }

  public static void PlayCueRandom( this AudioSource source, AudioCue cue ) {
    if ( cue.clips == null || cue.clips.Length < 1 ) {
      Debug.LogError( "Cannot Play cue " + cue.name + " is has no clips " );
      return;
    }
    // Float Random.Range includes both ends, so equal minimum and maximum fix the value.
    source.pitch = UnityEngine.Random.Range( cue.MinPitch, cue.MaxPitch );
    source.dopplerLevel = UnityEngine.Random.Range( cue.MinDoppler, cue.MaxDoppler );
    source.panStereo = UnityEngine.Random.Range( cue.MinPan, cue.MaxPan );
    source.PlayRandomClip( cue.clips );
    Debug.Log(string.Format("Pitch: {0}, Doppler: {1}, Pan: {2}", source.pitch, source.dopplerLevel, source.panStereo));
  }
  /// <summary>
  /// Only a null array is rejected here; cueIndex must be within cue.clips, or the indexing throws.
  /// </summary>
  public static void PlayCue( this AudioSource source, AudioCue cue, int cueIndex ) {
    if ( cue.clips == null ) {
      Debug.LogError( "Cannot Play cue " + cue.name + " is has no clips " );
      return;
    }
    source.pitch = UnityEngine.Random.Range( cue.MinPitch, cue.MaxPitch );
    source.dopplerLevel = UnityEngine.Random.Range( cue.MinDoppler, cue.MaxDoppler );
    source.panStereo = UnityEngine.Random.Range( cue.MinPan, cue.MaxPan );
    source.PlayClip( cue.clips[ cueIndex ] );
    Debug.Log( string.Format( "Pitch: {0}, Doppler: {1}, Pan: {2}", source.pitch, source.dopplerLevel, source.panStereo ) );
  }
}
