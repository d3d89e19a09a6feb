/*
 * Does nothing on creation or disposal; GB just invokes its callback immediately.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;

   public sealed class HMJ : GMF, IDisposable
   {
      public HMJ()
      {
      }

      public void Dispose()
      {
      }

      public void GB(Action onComplete)
      {
         onComplete();
      }
   }
}
