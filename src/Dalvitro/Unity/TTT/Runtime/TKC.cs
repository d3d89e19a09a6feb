/*
 * Shows a best-of label and two tappable result labels, and a tap on either one removes all three
 * labels and starts a scripted game. The two handlers build mirror-image AKD setups and hand
 * StartGame a different result callback. StartGame wires the created WYC's events to that
 * callback, to an end sound and to the goAgain action, then queues its start-up steps.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class TKC : IDisposable
    {
        private readonly AAC alsoPlayed;
        private readonly Action goAgain;
        private readonly Action<WYC, TJD> lost;
        private readonly Action<WYC, TJD> won;
        private readonly VD loseLabel;
        private readonly VD winLabel;
        private VD bestOfLabel;

        public TKC(AAC alsoPlayed, Action goAgain, Action endGame, Action<WYC, TJD> lost, Action<WYC, TJD> won)
        {
            this.alsoPlayed = alsoPlayed;
            this.goAgain = goAgain;
            this.lost = lost;
            this.won = won;
            // GMD.JB and BD.YC.IB run before any label is created; BD.YC.IB runs again as the last
            // queued step of StartGame.
            GMD.JB();
            BD.YC.IB();
            this.bestOfLabel = VD.LR("BestOf", "Best of: " + alsoPlayed.WB, XQ.AO.RC, Color.white, null, UG.CB(new UG(75f, 50f)));
            this.winLabel = VD.LR("WinLabel", "Player WINs", XQ.AO.SC, Color.white, null, UG.CB(new UG(100f, 100f)));
            this.loseLabel = VD.LR("LoseLabel", "Player LOSEs", XQ.AO.SC, Color.white, null, UG.CB(new UG(100f, 150f)));
            JI.JB(this.winLabel, delegate {
                this.OnWinLabelHit();
            });
            JI.JB(this.loseLabel, delegate {
                this.OnLoseLabelHit();
            });
        }

        public void Dispose()
        {
            UJ.AB(this.bestOfLabel);
            UJ.AB(this.loseLabel);
            UJ.AB(this.winLabel);
        }

        private void OnLoseLabelHit()
        {
            this.Dispose();
            // Eleven passes of the first loop plus two of the second give each side thirteen calls
            // in total; OnWinLabelHit makes the same calls with FB and GB swapped.
            AKD setup = new AKD(11, 1);
            for (int i = 0; i < 11; i++)
            {
                setup.FB.QB();
                setup.GB.SB();
            }
            for (int j = 0; j < 2; j++)
            {
                setup.FB.SB();
                setup.GB.QB();
            }
            setup.FB.PB();
            setup.GB.RB();
            this.StartGame(setup, this.won);
        }

        private void OnWinLabelHit()
        {
            this.Dispose();
            AKD setup = new AKD(11, 1);
            for (int i = 0; i < 11; i++)
            {
                setup.FB.SB();
                setup.GB.QB();
            }
            for (int j = 0; j < 2; j++)
            {
                setup.FB.QB();
                setup.GB.SB();
            }
            setup.FB.RB();
            setup.GB.PB();
            this.StartGame(setup, this.lost);
        }

        private void StartGame(TJD theGame, Action<WYC, TJD> action)
        {
            SLD.HB();
            SLD.IB();
            ADD mono = new ADD(theGame);
            WYC creation = WYC.IO(this.alsoPlayed.FC, this.alsoPlayed.GC, mono, true);
            // The handler captures creation and theGame, so the callback receives the same WYC and
            // setup that this call built.
            creation.JO += delegate {
                action(creation, theGame);
            };
            creation.LO += delegate {
                PlayEndSound();
            };
            creation.KO += delegate {
                this.GoAgain();
            };
            // Steps are handed over in this order: creation.VI, then creation.UI, which takes an
            // Action, then BD.YC.IB.
            MC.EB(new Action(creation.VI)).GB(new Action<Action>(creation.UI)).GB(new Action(BD.YC.IB)).FB(null);
        }

        private static void PlayEndSound()
        {
            UKD.AB(ZMC.CB, null, 1.1f);
        }

        private void GoAgain()
        {
            this.goAgain();
        }
    }
}
