/*
 * Coordinates entering and leaving a view through two callbacks. Init runs DQ on the view and then
 * the rps callback. ExitNotify runs DQ, plays the view's AP exit, and only after that completes
 * calls AE and then the back callback.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JMJ : ZZB<HMJ>
    {
        // Fields

        private readonly Action _backAction;
        private readonly Action _rpsAction;

        // Constructor

        public JMJ(Action backAction, Action rpsAction) : base(true)
        {
            _backAction = backAction;
            _rpsAction = rpsAction;
            InitNode = new JNE(0);
        }

        // Properties

        public AAB InitNode { get; private set; }

        // Methods

        public void Init()
        {
            ((MX)RD).DQ();
            _rpsAction.Invoke();
        }

        public void ExitNotify()
        {
            ((MX)RD).DQ();
            KC.EB(RD.AP)
                .GB(AnimateCompleted)
                .FB(null);
        }

        private void AnimateCompleted()
        {
            AE();
            _backAction.Invoke();
        }
    }
}
