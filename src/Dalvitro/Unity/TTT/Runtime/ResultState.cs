/*
 * Shared flow for result states. On entry it builds an RQE from BB.SB.MB, registers
 * OnRewardReceived through DB.QC and starts a DB.JC chain. The result screen opens once the gate
 * has seen both the display completion and the reward, or directly from OnRewardTimeout, which the
 * chain receives along with 1f. Replay goes to EB.UC, while close and continue both run
 * CloseTraining.
 */
using Dalvitro.Unity.TTT.Multiplayer;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    // Common state for showing the serving result.
    public abstract class ResultState : CGF
    {
        // Waits until the result display has finished and the reward data has come in.
        private readonly ReadyGate _gate;
        private bool _isReady;

        protected abstract void ShowResultScreen();

        protected ResultState(YHF processor, ZHF data)
            : base(processor, data)
        {
            _gate = new ReadyGate(new System.Action(this.OnReady));
        }

        public override void YB()
        {
            // Until the result screen is shown, YB leads to EB.VC; once _isReady is set, the call
            // is ignored.
            if (_isReady)
            {
                return;
            }
            EB.VC();
        }

        /// <summary>
        /// Empty overrides, so BC and OC replace the inherited handling with no action in a result
        /// state.
        /// </summary>
        public override void BC()
        {
        }

        public override void OC()
        {
        }

        private void OnReady()
        {
            _isReady = true;
            ShowResultScreen();
        }

        private void OnRewardReceived(RQE reward)
        {
            // Passes DB.WC the same handler that DD registered with DB.QC, before storing the
            // reward's six values through BB.FC.
            DB.WC<RQE>(new System.Action<RQE>(OnRewardReceived));
            BB.FC(reward.LF, reward.MF, reward.OF, reward.NF, reward.PF, reward.QF);
            DB.EC(reward, 1f, null, null);
            _gate.SetReceived();
        }

        private void CloseTraining()
        {
            EGD.ZO = new XJB();
            HD.CD();
        }

        protected override void DD()
        {
            HD.VB();
            PEB hand = BB.SB.MB;
            RQE reward = new RQE(hand.NB, hand.PB, hand.SB, hand.QB, hand.UB, hand.WB);
            DB.QC<RQE>(new System.Action<RQE>(OnRewardReceived), AB);
            DB.JC(reward).DB(new System.Action(_gate.SetDisplayed)).EB(1f, new System.Action(OnRewardTimeout)).LB();
        }

        protected void OnClose()
        {
            this.CloseTraining();
        }

        protected void OnReplay()
        {
            EB.UC();
        }

        protected void OnContinue()
        {
            this.CloseTraining();
        }

        private void OnRewardTimeout()
        {
            DB.WC<RQE>(new System.Action<RQE>(OnRewardReceived));
            // Calls OnReady directly, so the screen opens without waiting for either gate flag.
            this.OnReady();
        }

        private sealed class ReadyGate
        {
            private readonly System.Action _onReady;
            private bool _isDisplayed;
            private bool _isReceived;

            public ReadyGate(System.Action onReady)
            {
                _onReady = onReady;
            }

            public void SetDisplayed()
            {
                _isDisplayed = true;
                TryComplete();
            }

            public void SetReceived()
            {
                _isReceived = true;
                TryComplete();
            }

            private void TryComplete()
            {
                // Checked after each setter, so it does not matter whether the display or the
                // reward arrives first.
                if (_isDisplayed && _isReceived)
                {
                    _onReady.Invoke();
                }
            }
        }
    }
}
