/*
 * Holds a follow-up state; private Proceed switches the machine to it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class UMF : OMF
   {
      private readonly OMF next;

      public UMF(TMF machine, OMF nextState)
         : base(machine)
      {
         next = nextState;
      }

      private void Proceed()
      {
         SB(next);
      }
   }
}
