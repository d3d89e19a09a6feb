/*
 * On entry, calls EB.GQ. MB leads to UMF over RMF, NB to ZMJ, OB to VMF, QB to WMF and RB to YMJ.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class XMJ : OMF
   {
      public XMJ(TMF machine)
         : base(machine)
      {
      }

      public override void KB()
      {
         EB.GQ();
      }

      public override void MB()
      {
         SB(new UMF(AB, new RMF(AB)));
      }

      public override void NB()
      {
         SB(new ZMJ(AB));
      }

      public override void OB()
      {
         SB(new VMF(AB));
      }

      public override void QB()
      {
         SB(new WMF(AB));
      }

      public override void RB()
      {
         SB(new YMJ(AB));
      }
   }
}
