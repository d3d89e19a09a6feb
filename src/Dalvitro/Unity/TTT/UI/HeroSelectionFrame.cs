/*
 * Initialization preloads the garage scene and transition destination, then shows a modal whose
 * callback starts a local match session and loads the preloaded scene; input and back do nothing.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.UI
{
    public sealed class HeroSelectionFrame : UIFrame
    {
        public HeroSelectionFrame(UICanvas canvas, UIFrameTransitionSet transitionSet) : base(canvas, transitionSet)
        {
        }

        public override void SubmitInput()
        {
        }

        public override void Back()
        {
        }

        protected override void InitializeInternal()
        {
            RuntimeServices.Instance.AssetManager.PreloadGarageScene();
            Preload();
			TransitionSet.PreloadDestination();
            Canvas.ShowModal(TransitionSet.Duration, TransitionSet.Delay, LoadHeroSelectionScene);
        }

        private void LoadHeroSelectionScene()
        {
            // Assigned before the scene load so the new session is in place when loading begins.
            MatchContext.Session = new LocalMatchSession();
            Canvas.LoadPreloadedScene();
        }
    }
}
