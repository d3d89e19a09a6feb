namespace Dalvitro.Unity.TTT.Runtime
{
   using System;
   using System.CodeDom.Compiler;

   /// <summary>
   /// Final host state: it hands the pairing to the service once entered.
   /// </summary>
   public sealed class MQD : XPD
   {
      private readonly IBB pairing;

      public MQD(RPD executor, IBB pairing) : base(executor)
      {
         this.pairing = pairing;
      }

      public override void QM()
      {
         GC.FB.JE(pairing);
      }
   }
}
