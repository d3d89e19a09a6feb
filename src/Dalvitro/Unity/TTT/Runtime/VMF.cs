/*
 * A state that overrides none of the hooks of OMF.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class VMF : OMF
   {
      public VMF(TMF machine)
         : base(machine)
      {
      }
   }
}
