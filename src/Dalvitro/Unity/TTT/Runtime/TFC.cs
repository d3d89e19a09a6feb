/*
 * One-shot latch around a callback. CB fires any pending call and then arms, so the first CB never
 * fires. DB and EB fire only if armed and then disarm, and FB disarms without firing, so the
 * callback runs at most once per arming.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TFC
    {
        private readonly System.Action _onCall;
        private bool _tweenAnimate;

        public TFC(System.Action onCall)
        {
            _onCall = onCall;
        }

        public void CB()
        {
            CallNext();
            _tweenAnimate = true;
        }

        public void DB()
        {
            CallNext();
            _tweenAnimate = false;
        }

        public void EB()
        {
            CallNext();
            _tweenAnimate = false;
        }

        public void FB()
        {
            _tweenAnimate = false;
        }

        private void CallNext()
        {
            if (_tweenAnimate)
            {
                _onCall();
            }
        }
    }
}
