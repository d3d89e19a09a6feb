/*
 * Overrides no hook; private RespawnHand forwards to AB.CB.YH.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class RMF : OMF
   {
      public RMF(TMF machine)
         : base(machine)
      {
      }

      private void RespawnHand()
      {
         AB.CB.YH();
      }
   }
}
