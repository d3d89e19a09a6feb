/*
 * On entry, chains EB.OT and then the controller's ZH through KC.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class QMF : OMF
   {
      public QMF(TMF machine)
         : base(machine)
      {
      }

      public override void KB()
      {
         KC.EB(EB.OT).GB(AB.CB.ZH).FB(null);
      }
   }
}
