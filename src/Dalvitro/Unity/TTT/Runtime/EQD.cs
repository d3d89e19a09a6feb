/*
 * Runs GC.HB.YR as the first step of a KC chain. When the chain reaches OnDone, it hands a new GQD
 * to the executor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System.CodeDom.Compiler;

   public sealed class EQD : XPD
   {
      public EQD(RPD executor) : base(executor)
      {
      }

      public override void QM()
      {
         KC.EB(GC.HB.YR).GB(OnDone).FB(null);
      }

      private void OnDone()
      {
         OP(new GQD(GC));
      }
   }
}
