/*
 * QM calls GC.DB.MC. LM returns to GQD, and MM calls GC.HB.HS before moving to YPD.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System.CodeDom.Compiler;

   public sealed class JQD : XPD
   {
      public JQD(RPD executor) : base(executor)
      {
      }

      public override void LM()
      {
         GC.JB(new GQD(GC));
      }

      public override void MM()
      {
         GC.HB.HS();
         GC.JB(new YPD(GC));
      }

      public override void QM()
      {
         GC.DB.MC();
      }
   }
}
