/*
 * Returns a new dictionary holding the same entries in Fisher–Yates shuffled order, leaving the
 * input dictionary unchanged. The new order appears only when the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public static class DictionaryExtensions {
  public static Dictionary<TKey, TValue> Shuffle<TKey, TValue>( this Dictionary<TKey, TValue> dictionary ) {
    // Copy the source keyvalue pairs into an array.
    var entryArray = dictionary.ToArray();
  
    // Create a random number generator.
    var rand = new Random();
  
    // Loop backwards over the array.
    for ( var n = entryArray.Length - 1; n >= 0; --n ) {
      // Pick a random element from the array.
      var k = rand.Next( 0, n + 1 );
      // Swapping slot n with a random k from 0..n gives every entry an equal chance of landing in
      // each slot.
      var tmp = entryArray[ n ];
      entryArray[ n ] = entryArray[ k ];
      entryArray[ k ] = tmp;
    }
  
    // Return a dictionary of the shuffled array.
    dictionary = entryArray.ToDictionary( k => k.Key, k => k.Value );
    // Reassigning the parameter does not change the caller's variable; only the returned
    // dictionary is shuffled.
    return dictionary;
  }

}
