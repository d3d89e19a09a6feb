/*
 * On entry, calls EB.FQ and EB.XT and starts an SG built with 18f and OnTimeout, which LB disposes
 * on any exit. MB, and the timeout after CB.GC, lead to UMF over RMF; QB leads to WMF and RB to
 * QMF.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class ZMJ : OMF
   {
      private SG timer;

      public ZMJ(TMF machine)
         : base(machine)
      {
      }

      public override void KB()
      {
         EB.FQ();
         EB.XT();
         timer = new SG(18f, OnTimeout);
         timer.MB();
      }

      public override void LB()
      {
         IJ.AB(timer);
      }

      public override void MB()
      {
         SB(new UMF(AB, new RMF(AB)));
      }

      public override void QB()
      {
         SB(new WMF(AB));
      }

      public override void RB()
      {
         SB(new QMF(AB));
      }

      private void OnTimeout()
      {
         CB.GC();
         SB(new UMF(AB, new RMF(AB)));
      }
   }
}
