/*
 * Reacts to two hooks. UM checks network reachability, and ZM calls HJB.EJB.SIB.FB before moving
 * on to HQD.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System.CodeDom.Compiler;

   public sealed class CQD : XPD
   {
      public CQD(RPD executor) : base(executor)
      {
      }

      public override void UM()
      {
         // When the device has no internet reachability, UM stays in this state and calls
         // GC.FB.HE. Otherwise it hands a new GQD to the executor.
         if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable)
         {
            GC.FB.HE();
         }
         else
         {
            OP(new GQD(GC));
         }
      }

      public override void ZM()
      {
         HJB.EJB.SIB.FB();
         OP(new HQD(GC));
      }
   }
}
