using System;
using System.IO;
using System.Threading;

namespace IDS.Threads
{
   /// <summary> Thread helpers. </summary>
   public static class Th
   {
      /// <summary> Waits the given milliseconds. </summary>
      public static void Wait(int ms) => Thread.Sleep(ms);
   }

   /// <summary> A named lock that all the user's processes see: a lock on a file in the settings folder. </summary>
   public sealed class AppLock : IDisposable
   {
      private readonly FileStream Stream;
      /// <summary> True when this got the lock: no other holder had it. </summary>
      public bool Open { get; }

      /// <summary> Takes the named lock, waiting until it is free when wait is set. </summary>
      public AppLock(string name, bool wait)
      {
         // Under Mono a named Mutex and FileShare.None are seen by this process only; a file lock is seen by all.
         Stream = new FileStream(Sett.File(name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
         while (!(Open = Take()) && wait) { Th.Wait(100); }
      }
      private bool Take()
      {
         try
         {
            Stream.Lock(0, 1);
            return true;
         }
         catch (IOException) { return false; }
      }
      /// <summary> Releases the lock. </summary>
      public void Dispose()
      {
         if (Open) Stream.Unlock(0, 1);
         Stream.Dispose();
      }
   }
}
