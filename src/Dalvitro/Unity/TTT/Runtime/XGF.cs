/*
 * Shows a score line as a YHC label. HB picks which score field to read for the given player, and
 * GB builds the label from the pattern "{0} - {1}" with both stored scores.
 */
using System;


namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class XGF : RFB, IDisposable {
        private readonly byte _firstScore;
        private readonly byte _secondScore;
        private XGF(byte player, XEB player1Score, XEB player2Score) {
            // Player 1 reads QB.HB of both score objects, and any other byte, 0 or 2 alike, reads
            // QB.FB. For example, player 1 with HB values 3 and 1 stores 3 and 1, with the first
            // player's score always first.
            if (player == 1) {
                _firstScore = player1Score.QB.HB;
                _secondScore = player2Score.QB.HB;
            } else {
                _firstScore = player1Score.QB.FB;
                _secondScore = player2Score.QB.FB;
            }
        }

        public static XGF HB(byte player, XEB player1Score, XEB player2Score) {
            return new XGF(player, player1Score, player2Score);
        }

        public void GB(OD closeButton) {
            var name = XJ.BB("{0} - {1}", _firstScore, _secondScore);
            var text = XJ.BB("{0} - {1}", _firstScore, _secondScore);
            YHC.XR(
                name, text, XGC.QB, null,
                NG.BB(NG.BB(100f)),
                closeButton,
                MG.CB(new MG(192f, 70f)),
                null,
                2f + YHC.JU(0.1f),
                null, null, null,
                NG.BB(NG.BB(300f)),
                null,
                (GHC)7, (XHC)1, (ZHC)5,
                null, null, null,
                NG.BB(NG.BB(4f)),
                null, null, null, null, null, null,
                false);
        }

        public void Dispose() { }
    }
}
