/*
 * Gives each thread its own lazily created Random, seeded from the tick count and the thread id so
 * that threads differ.
 */
using System;
using System.Threading;

public static class ThreadSafeRandom {
  [ThreadStatic]
  private static Random Local;

  public static Random ThisThreadsRandom {
    get
    {
      return Local ?? ( Local = new Random(unchecked((System.Environment.TickCount * 31) + Thread.CurrentThread.ManagedThreadId)));
    }
  }
}
