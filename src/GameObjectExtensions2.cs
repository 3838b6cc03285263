/*
 * Helpers on GameObject, Component and Transform. They look up or add components, set position,
 * rotation, single world-position axes, layers and materials, and list direct children.
 * Transform.position is a struct, so the single-axis setters rebuild and reassign the whole
 * vector.
 */
using System.Linq;
using UnityEngine;

public static class GameObjectExtensions2 {

  /// <summary>
  /// The out parameter is typed Component rather than T, so callers must cast the result.
  /// </summary>
  public static bool TryGetComponent<T>( this GameObject theGO, out Component comp ) 
    where T : Component {
    comp = theGO.GetComponent<T>();
    // Component's == is Unity's overloaded operator, which also treats destroyed components as
    // null.
    return comp != null;
  }

  public static T GetOrAddComponent<T>( this Component comp ) where T : Component {
    var retComp = comp.GetComponent<T>();
    if ( retComp == null ) {
      // The component is added to comp's GameObject, so it sits alongside comp.
      retComp = comp.gameObject.AddComponent<T>();
    }
    return retComp;
  }

  public static T GetSafeComponent<T>( this GameObject obj ) where T : MonoBehaviour {
    var component = obj.GetComponent<T>();
    if ( component == null ) {
      // Passing obj as the log context lets the Editor highlight that object; null is still
      // returned.
      Debug.LogError("Expected to find component of type " + typeof(T) + " but found none", obj);
    }

    return component;
  }

  public static void SetPosition( this GameObject player, Vector3 positionToSet ) {
    player.transform.position = positionToSet;
  }

  public static void SetRotation( this GameObject player, Quaternion rotationToSet ) {
    player.transform.rotation = rotationToSet;
  }

  public static void SetPositionX( this Transform t, float newX ) {
    // These setters work in world space, not local space.
    t.position = new Vector3( newX, t.position.y, t.position.z);
  }

  public static void SetPositionY( this Transform t, float newY ) {
    t.position = new Vector3( t.position.x, newY, t.position.z );
  }

  public static void SetPositionZ( this Transform t, float newZ ) {
    t.position = new Vector3( t.position.x, t.position.y, newZ );
  }

  public static float GetPositionX( this Transform t ) {
    return t.position.x;
  }

  public static float GetPositionY( this Transform t ) {
    return t.position.y;
  }

  public static float GetPositionZ( this Transform t ) {
    return t.position.z;
  }

  public static bool HasRigidbody( this GameObject gobj ) {
    return gobj.GetComponent<Rigidbody>() != null;
  }

  public static bool HasAnimation( this GameObject gobj ) {
    return gobj.GetComponent<Animation>() != null;
  }

  public static void SetAnimationSpeed( this Animation anim, float newSpeed ) {
    // Only the Animation's default clip changes speed; other states keep theirs.
    var animState = anim[ anim.clip.name ];
    animState.speed = newSpeed;
  }

  public static GameObject[] GetChildren( this GameObject thisGameObject ) {
    // Enumerating a Transform yields only its direct children, so grandchildren are left out.
    return thisGameObject.transform
                         .Cast<Transform>()
                         .Select( child => child.gameObject )
                         .ToArray();
  }

  /// <summary>
  /// Depth-first over the whole hierarchy; a null root returns without changing anything.
  /// </summary>
  public static void SetLayerRecursively( this GameObject obj, int newLayer ) {
    if ( null == obj ) {
      return;
    }

    obj.layer = newLayer;

    foreach ( Transform child in obj.transform ) {
      if ( null == child ) {
        continue;
      }
      child.gameObject.SetLayerRecursively( newLayer );
    }
  }

  public static void SetMaterial( this GameObject obj, Material matToSet ) {
    Renderer rend = obj.GetComponent<Renderer>();
    // The object needs a Renderer, because GetComponent returns null without one and this
    // assignment then throws.
    rend.material = matToSet;
  }

}
