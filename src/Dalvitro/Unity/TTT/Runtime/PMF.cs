/*
 * On entry, creates a CB.VC object with 5f and two callbacks, and disposes it on exit. Acceptance
 * calls RD.VT and moves to XMJ. A timeout calls CB.GC and, like MB, moves to UMF wrapping RMF.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class PMF : OMF
   {
      private SC timer;

      public PMF(TMF machine)
         : base(machine)
      {
      }

      public override void KB()
      {
         timer = CB.VC(new QQE(), 5f, OnAccepted, OnTimeout, false);
      }

      public override void LB()
      {
         IJ.AB(timer);
      }

      public override void MB()
      {
         SB(new UMF(AB, new RMF(AB)));
      }

      private void OnAccepted()
      {
         AB.CB.RD.VT();
         SB(new XMJ(AB));
      }

      private void OnTimeout()
      {
         CB.GC();
         SB(new UMF(AB, new RMF(AB)));
      }
   }
}
