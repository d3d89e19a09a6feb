/*
 * Supplies an intro delay that pauses game time and builds a sequence whose step waits for the
 * intro and then a touch, after which time resumes with 0.3. No outro delay is given.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class InformationPopupDelays : InformationPopupDelayStrategy, IDisposable
    {
        private WaitForCoroutineSequence m_Sequence;

        public InformationPopupDelays()
        {
        }

        public void Dispose()
        {
        }

        public WaitForCoroutineSequence CreateIntroDelay()
        {
            TTTTime.Pause();
            m_Sequence = new WaitForCoroutineSequence();
            m_Sequence.Add(BeginSequence);
            return m_Sequence;
        }

        public IPopupDelay CreateOutroDelay()
        {
            return null;
        }

        /// <summary>
        /// Uses the sequence stored by CreateIntroDelay, so it only works after that call.
        /// </summary>
        private void BeginSequence()
        {
            PopupDelayStep step = m_Sequence.CreateStep();
            ActionChain chain = ActionChain.Begin(step.WaitForIntro).Then(step.WaitForTouch);
            chain.Then(() => TTTTime.Resume(0.3f)).Run(null);
        }
    }
}
