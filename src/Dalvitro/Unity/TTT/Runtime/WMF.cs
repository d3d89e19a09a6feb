/*
 * On entry, calls CB.GC and shows DB.RB.OB through EB.ST. When that callback fires, the machine
 * moves to RMF.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class WMF : OMF
   {
      public WMF(TMF machine)
         : base(machine)
      {
      }

      public override void KB()
      {
         CB.GC();
         var waitMessage = DB.RB.OB;
         EB.ST(waitMessage, OnMessageShown);
      }

      private void OnMessageShown()
      {
         AB.EB(new RMF(AB));
      }
   }
}
