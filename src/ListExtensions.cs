/*
 * Shuffles a list in place with Fisher–Yates, using the calling thread's Random; lists of 0 or 1
 * items are left unchanged.
 */
using System.Collections.Generic;

public static class ListExtensions {

  public static void Shuffle<T>( this IList<T> list ) {
    var n = list.Count;
    while (n > 1) {
      n--;
      var k = ThreadSafeRandom.ThisThreadsRandom.Next(n + 1);
      var value = list[ k ];
      list[ k ] = list[ n ];
      list[ n ] = value;
    }
  }
}
