/*
 * Client scene states driven by a processor: each SceneState is entered through JB and left
 * through KB, which forward to its OnEnter and OnExit hooks. The start state publishes IGE on
 * entry, and the idle state asks the processor to move on when NB is called. The serving state
 * shows its screens and waits for both the screen callback and a load signal through LB, then
 * calls the processor's NB at most once.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    // Base client scene for serving
    public abstract class SceneState : EHF
    {
        protected readonly REB Context;
        private readonly CIF _owner;

        protected readonly XIB Messenger;

        protected readonly PHB Session;

        // Global state processor
        protected readonly BIF Processor;

        protected readonly SEB Services;

        protected SceneState(BIF processor, CIF owner)
        {
            Processor = processor;
            _owner = owner;
            // The owner's session, messenger, context and services are read once, here, so the
            // owner must have them assigned before it builds a state; SceneProcessor assigns them
            // before creating its states.
            Session = owner.KB;
            Messenger = owner.KB.OB;
            Context = owner.QB;
            Services = owner.RB;
        }

        protected VIF Screens
        {
            // Read from the owner on every access rather than stored, so screens assigned to the
            // owner after construction are still seen.
            get { return _owner.LB; }
        }

        public virtual void NB()
        {
        }

        public virtual void LB()
        {
        }

        public void MB()
        {
        }

        public void JB()
        {
            this.OnEnter();
        }

        public void KB()
        {
            this.OnExit();
        }

        protected virtual void OnEnter()
        {
        }

        protected virtual void OnExit()
        {
        }

        // Send an immediate message
        protected void Publish<A>(A message) where A : class, AD
        {
            // A null message is dropped without publishing.
            if (message == null)
            {
                return;
            }
            ZC.YC.OC<A>(message);
        }

        protected void Send<A>(A message) where A : PDG
        {
            Messenger.OC<A>(message);
        }

        protected void Send<A>(A message, Action onComplete) where A : PDG
        {
            Messenger.OC<A>(message, onComplete);
        }
    }

    public sealed class StartSceneState : SceneState
    {
        public StartSceneState(BIF processor, CIF owner)
            : base(processor, owner)
        {
        }

        protected override void OnEnter()
        {
            this.Publish<IGE>(new IGE());
        }
    }

    public sealed class IdleSceneState : SceneState
    {
        public IdleSceneState(BIF processor, CIF owner)
            : base(processor, owner)
        {
        }

        public override void NB()
        {
            Processor.OB();
        }
    }

    // A state to wait for all conditions before showing views on the
    // serving screen.
    public sealed class ServingSceneState : SceneState
    {
        private bool _isScreenShown;
        private bool _isLoaded;
        private bool _isDone;

        public ServingSceneState(BIF processor, CIF owner)
            : base(processor, owner)
        {
        }

        public override void LB()
        {
            _isLoaded = true;
            TryProceed();
        }

        private void OnScreenShown()
        {
            _isScreenShown = true;
            // TryProceed runs as the completion callback of this send, not right after the flag is
            // set. An LB call that arrives before that completion can already proceed, because the
            // flag is set.
            this.Send<FTE>(new FTE(), new Action(TryProceed));
        }

        private void TryProceed()
        {
            if (_isDone)
            {
                return;
            }

            if (!_isScreenShown || !_isLoaded)
            {
                return;
            }

            // Set before calling the processor, so a TryProceed reached again from NB or a later
            // callback returns early. The flags are only ever set to true, so NB is reached at
            // most once per instance.
            _isDone = true;

            Processor.NB();
        }

        protected override void OnEnter()
        {
            Screens.JB(true, Context.IB, Context.JB, new Action(OnScreenShown));
        }
    }
}
