/*
 * Starts a 0.1f delay through BJ, then runs GC.HB.XR with OnDone as its callback, and OnDone hands
 * a new GQD to the executor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System.CodeDom.Compiler;

   public sealed class DQD : XPD
   {
      public DQD(RPD executor) : base(executor)
      {
      }

      public override void QM()
      {
         BJ.AB(0.1f).BB(OnDelayElapsed);
      }

      private void OnDelayElapsed()
      {
         GC.HB.XR(OnDone);
      }

      private void OnDone()
      {
         OP(new GQD(GC));
      }
   }
}
