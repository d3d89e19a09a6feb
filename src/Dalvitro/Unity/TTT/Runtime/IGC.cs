/*
 * Runs a repeating timer on top of GGC, using a fixed duration. Render starts the TG countdown,
 * and when it ends RedBallLanded passes TakeAction to CB.RB. TakeAction runs a coroutine that
 * forwards each pair of remaining-time values to CB.VB, then calls Render again, which closes the
 * loop. While FB is true, Render stores itself in _pendingRender instead of starting. PB hands
 * that stored delegate to HG.BB and then calls CB on the countdown.
 */
using System;
using System.Collections;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IGC : GGC
    {
        private readonly TG _countdown;
        private readonly float _duration;
        private Action _pendingRender;

        public IGC(MGC target, float duration, QG first, QG second, Func<SEC, bool> filter) : base(target, first, second, filter)
        {
            _duration = duration;
            _countdown = new TG();
        } 

        public override void LB()
        {
            Render();
        }

        protected override void MB()
        {
            UJ.AB((IDisposable)_countdown);
        }

        protected override void NB()
        {
            _countdown.EB();
            CB.SB(TakeAction);
        }

        protected override void OB()
        {
            _countdown.BB();
        }

        protected override void PB()
        {
            base.PB();
            HG.BB(_pendingRender);
            _countdown.CB();
        }

        private IEnumerator TakeUmpireActionCoroutine()
        {
            yield return AK.AB(CB.WB(redBallReachedTimeAction));
        }

        private void TakeAction()
        {
            MC.AB(TakeUmpireActionCoroutine).GB(Render).FB(null);
        }

        private void Render()
        {
            // When FB is true, no countdown starts and the deferred call waits in _pendingRender
            // for PB. Otherwise the slot is cleared before starting, so PB later passes null.
            if (FB)
            {
                _pendingRender = Render;
                return;
            }

            _pendingRender = null;
            _countdown.DB(_duration, RedBallLanded);
        }

        private void redBallReachedTimeAction(float remainingTime, float remainingTimedAction)
        {
            CB.VB(remainingTime, remainingTimedAction);
        }

        private void RedBallLanded()
        {
            CB.RB(TakeAction);
        }
    }
}
