/*
 * Drives a PTC board and keeps the shared JPB.WB record in step with it. The board reports through
 * three callbacks given at construction, and each writes its values into JPB.WB before pushing
 * them back to the board or to the caller. LE and HF both register this object with LHB and push
 * the stored best score before starting the board in one of two ways. On completion, the best and
 * current scores are passed on and then onFinished runs.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HSB : FSB, IDisposable, ECB
    {
        readonly Action onFinished;
        readonly PTC board;

        public HSB(NLD regularOptions, GLD quickOptions, Action onFinished)
        {
            this.onFinished = onFinished;

            // Seeding SB and LC from the stored MC and KC makes them match before the board
            // exists; OnScore repeats the same derivation on every new score.
            var score = new TVB(JPB.WB.MC, JPB.WB.KC);
            JPB.WB.SB = score.SB;
            JPB.WB.LC = score.YB;
            board = new PTC(score, regularOptions, quickOptions, OnScore, OnBestScore, OnCompleted);
        }

        public void GF(Action advance = null)
        {
            board.OB(() =>
            {
                // The board goes to UJ.AB, the same call Dispose makes, before advance is passed
                // to HG.BB.
                UJ.AB(board);
                HG.BB(advance);
            });
        }

        public void LE()
        {
            LHB.EB(this);
            board.SB(JPB.WB.KC);
            AK.AB(board.NB(BD.YC.IB));
        }

        public void HF()
        {
            LHB.EB(this);
            board.SB(JPB.WB.KC);
            board.PB();
        }

        public void Dispose()
        {
            UJ.AB(board);
        }

        public void ME(Action done)
        {
            board.QB();
            done.Invoke();
        }

        public void OE(Action done)
        {
            board.RB(done);
        }

        #region Score checker
        void OnBestScore(int bestScore)
        {
            JPB.WB.KC = bestScore;
            board.SB(bestScore);
        }

        void OnScore(int currentScore)
        {
            // The TVB pairs the new score with the stored best KC, and MC is updated only after SB
            // and LC.
            var score = new TVB(currentScore, JPB.WB.KC);
            JPB.WB.SB = score.SB;
            JPB.WB.LC = score.YB;
            JPB.WB.MC = currentScore;
            board.TB(score);
        }

        void OnCompleted()
        {
            LHB.IHB.GHB.FHB.AB(JPB.WB.KC);
            LHB.IHB.GHB.FHB.BB(JPB.WB.MC);

            onFinished.Invoke();
        }
        #endregion
    }
}
