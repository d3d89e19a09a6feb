/*
 * Sets up a local single-player floor. The constructor builds and registers the floor, then a
 * player bound to it, then the input handler. CM later activates them, and ZJ disposes the input.
 */
using System;
using Dalvitro.Unity.TTT.Online;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PBE : EN
    {
        private readonly FGD floor;
        private IED player;
        private readonly WGB input;

        public PBE(RC context, byte playerHealth, ushort playerCoin) : base(context)
        {
            FGD floorData = new FGD();
            floorData.XL = TNC.NB;
            floorData.MP = 0.7f;
            // The floor must exist before CreatePlayer, because the player receives it through PD.
            floor = IJ.BB<FGD>(floorData, this);
            floor.BQ();
            CreatePlayer(playerHealth, playerCoin);
            input = new DHB(this);
        }

        public void CM()
        {
            DID.ZHD.FB.EX = floor;
            DID.ZHD.FB.KX(MQB.NB);
            WHD.FB = true;
            player.ND();
            input.HM();
        }

        protected override void ZJ()
        {
            ((IDisposable)input).Dispose();
        }

        private void CreatePlayer(byte playerHealth, ushort playerCoin)
        {
            // The player data uses the literal "Player1" and 0. The SGC goes into IED, and GE and
            // TE run on it through JFC only after PD.
            UCD playerData = new UCD("Player1", 0);
            playerData.RB = new SZC(TZC.BB, 1);
            SGC signalr = new SGC();
            player = IJ.BB<IED>(new IED(playerData, signalr, new HHB(), playerHealth, playerCoin, CLC.BC(), true), this);
            player.PD(floor);
            ((JFC)signalr).GE();
            ((JFC)signalr).TE();
        }
    }
}
