/*
 * Does nothing on creation or disposal; IB just invokes its callback immediately.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System;

   public sealed class IMQ : FMF, IDisposable
   {
      public IMQ()
      {
      }

      public void Dispose()
      {
      }

      public void IB(Action onComplete)
      {
         onComplete();
      }
   }
}
