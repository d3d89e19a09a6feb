/*
 * QM calls GC.DB.LC and NM calls GC.FB.FE. LM moves to EQD, while MM calls GC.HB.FS first and then
 * moves to YPD.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System.CodeDom.Compiler;

   public sealed class HQD : XPD
   {
      public HQD(RPD executor) : base(executor)
      {
      }

      public override void LM()
      {
         OP(new EQD(GC));
      }

      public override void MM()
      {
         GC.HB.FS();
         OP(new YPD(GC));
      }

      public override void NM()
      {
         GC.FB.FE();
      }

      public override void QM()
      {
         GC.DB.LC();
      }
   }
}
