/*
 * The state TMF enters first. KB calls CB.HC with 15000 and, by CB.CC, stores PMF or RMF as the
 * next step; MB swaps it for UMF over RMF. JB needs KB or MB to have set next first.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class SMF : OMF
   {
      private System.Action next;

      public SMF(TMF machine)
         : base(machine)
      {
      }

      public override void JB() => next();

      public override void KB()
      {
         CB.HC(15000u);
         if (CB.CC)
         {
            next = StartEnemyAttack;
         }
         else
         {
            next = StartHandRespawn;
         }
      }

      public override void MB()
      {
         next = WaitForPlayers;
      }

      private void StartEnemyAttack()
      {
         SB(new PMF(AB));
      }

      private void StartHandRespawn()
      {
         SB(new RMF(AB));
      }

      private void WaitForPlayers()
      {
         SB(new UMF(AB, new RMF(AB)));
      }
   }
}
