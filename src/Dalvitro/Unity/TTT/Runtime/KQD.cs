/*
 * QM calls GC.DB.NC. LM returns to GQD, and MM calls GC.HB.GS before moving to YPD.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System.CodeDom.Compiler;

   public sealed class KQD : XPD
   {
      public KQD(RPD executor) : base(executor)
      {
      }

      public override void LM()
      {
         GC.JB(new GQD(GC));
      }

      public override void MM()
      {
         this.GC.HB.GS();
         GC.JB(new YPD(GC));
      }

      public override void QM()
      {
         this.GC.DB.NC();
      }
   }
}
