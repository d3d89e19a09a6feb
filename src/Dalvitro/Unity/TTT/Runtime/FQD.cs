/*
 * QM calls GC.DB.KC. LM returns to GQD, and MM calls GC.HB.FS before moving to YPD. Calling GC.JB
 * directly has the same effect as OP.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System.CodeDom.Compiler;

   public sealed class FQD : XPD
   {
      public FQD(RPD executor) : base(executor)
      {
      }

      public override void LM()
      {
         GC.JB(new GQD(GC));
      }

      public override void MM()
      {
         GC.HB.FS();
         GC.JB(new YPD(GC));
      }

      public override void QM()
      {
         GC.DB.KC();
      }
   }
}
