/*
 * A pause button that starts above the screen, comes into view, and raises Clicked when tapped,
 * when the native back action fires, or when the application pauses while no replay is recording.
 * Clicks count only while clickAllowed is set, which Display and Restore do and Hide undoes. The
 * back handler is pushed when the button is shown and popped when it is hidden.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class PauseButton : Graphic, IPauseNotifier
    {
        readonly INativeBackListener backListener;

        bool clickAllowed;
        Action clicked;

        public PauseButton(SpriteLocator sprite, IInstance parent)
            : base(sprite.Material, ScorerAtlas.Pause.Size, name: "PauseButton",
                position: new Point(Lanrimex.Unity.Core.YScreen.Usable.Left + (float) (SX) 10f, 0), spritePosition: sprite.Position,
                parent: parent)
        {
            backListener = SL.Get<INativeBackListener>();
            this.MoveOffScreenTop();
            this.MakeClickable(OnClick);
            Context.Eventing.ApplicationPaused += OnApplicationPaused;
        }

        public event Action Clicked
        {
            add { clicked += value; }
            remove { clicked -= value; }
        }

        public void Display()
        {
            clickAllowed = true;
            LocalY = (SY) 10f;
            backListener.Push(OnClick);
        }

        public override IInstance Hide()
        {
            // Stopping tweens first keeps a running Restore slide from carrying the button back
            // onto the screen.
            this.StopAllTweens();
            backListener.Pop(OnClick);
            clickAllowed = false;

            this.MoveOffScreenTop();

            return this;
        }

        public void Restore()
        {
            clickAllowed = true;

            // Clicks are allowed at once, but the back handler is pushed only after the 0.5 second
            // slide completes.
            this.MoveTo(time: .5f, y: (SY) 10f,
                onComplete: () => { backListener.Push(OnClick); });
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            backListener.EnsureNot(OnClick);
            Context.Eventing.ApplicationPaused -= OnApplicationPaused;
        }

        void OnApplicationPaused()
        {
            if (SL.Get<IReplayAdapter>().IsRecording)
            {
                return;
            }
            OnClick();
        }

        void OnClick()
        {
            if (clickAllowed)
            {
                // A handler must be subscribed before clicks are allowed, because clicked is
                // invoked without a null check.
                clicked();
            }
        }
    }
}
