/*
 * Generic helpers for collections and string-keyed dictionaries: add only when absent, fetch or
 * insert a default, pick a random element, and move a list item to a new, first or last position.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

public static class CollectionExtensions {
  public static bool TryAdd<T>( this ICollection<T> theCollection, T value ) {
    if ( theCollection.Contains( value ) ) {
      return false;
    }
    theCollection.Add( value );
    return true;
  }
  public static T GetOrCreate<T>( this IDictionary<string, T> thisDictionary, string key, T defaultValue ) {
    if (!thisDictionary.ContainsKey(key)) {
      thisDictionary.Add(key, defaultValue);
    }
    // An existing entry is returned unchanged; defaultValue is stored only when the key is
    // missing.
    return thisDictionary[key];
  }
  public static void AddIfNoKey<T>( this IDictionary<string, T> thisDictionary, string key, T value ) {
    if (!thisDictionary.ContainsKey(key)) {
      thisDictionary.Add(key, value);
    }
  }
  public static T Random<T>( this ICollection<T> theCollection) {
    var randomElement = default( T );
    if ( theCollection.Count < 1 ) {
      return randomElement;
    }
    // Integer Range excludes its upper bound, so indices run from 0 to Count-1; ElementAt walks
    // collections that have no indexer.
    var randomIndex = UnityEngine.Random.Range( 0, theCollection.Count );
    return theCollection.ElementAt( randomIndex );
  }

  public static void MoveItem<T>( this IList<T> list, int index, int newIndex ) {
    // The clamp uses the count before removal and the insert happens after it, so moving index 0
    // to 5 in a 3-item list clamps to 2 and puts the item last.
    int newIndexClamped = Mathf.Clamp( newIndex, 0, list.Count - 1 );
    T value = list[index];
    list.RemoveAt( index );
    list.Insert( newIndexClamped, value );
  }

  public static void MoveItemToStart<T>( this IList<T> list, int index ) {
    T value = list[index];
    list.RemoveAt( index );
    list.Insert( 0, value );
  }
  public static void MoveItemToEnd<T>( this IList<T> list, int index ) {
    T value = list[index];
    list.RemoveAt( index );
    list.Add(value);
  }
}
