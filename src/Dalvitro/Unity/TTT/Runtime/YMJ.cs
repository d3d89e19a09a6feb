/*
 * On entry, calls EB.GQ and then EB.WT. MB leads to UMF over RMF, NB to QMF, OB to VMF and QB to
 * WMF. PB passes a new FSE to CB.OC and then also moves to QMF.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class YMJ : OMF
   {
      public YMJ(TMF machine)
         : base(machine)
      {
      }

      public override void KB()
      {
         EB.GQ();
         EB.WT();
      }

      public override void MB()
      {
         SB(new UMF(AB, new RMF(AB)));
      }

      public override void NB()
      {
         SB(new QMF(AB));
      }

      public override void OB()
      {
         SB(new VMF(AB));
      }

      public override void PB()
      {
         CB.OC(new FSE());
         SB(new QMF(AB));
      }

      public override void QB()
      {
         SB(new WMF(AB));
      }
   }
}
