/*
 * JM gives ShowResult to XP's CL, and ShowResult compares the player's and the opponent's totals
 * to choose which HD result call to make; UL does nothing here.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public class TDE : BCE
    {
        public TDE(WEE state) : base(state)
        {
        }

        public override void UL()
        {
        }

        public override void YJ()
        {
            YP(1f);
        }

        public override void IM()
        {
            AQ(1f);
        }

        private void ShowResult()
        {
            uint playerScore = HD.get_VP().get_PN().get_QB().get_DB();
            uint opponentScore = HD.get_VP().get_QN().get_QB().get_BB();
            // For example, 120 against 90 runs LU and YT, 90 against 120 runs NU and XT, and a tie
            // runs only ZT.
            if (playerScore > opponentScore)
            {
                get_VP().LU();
                HD.YT();
            }
            else if (playerScore < opponentScore)
            {
                get_VP().NU();
                HD.XT();
            }
            else
            {
                HD.ZT();
            }
        }

        protected override void JM()
        {
            get_XP().CL(ShowResult);
        }
    }
}
