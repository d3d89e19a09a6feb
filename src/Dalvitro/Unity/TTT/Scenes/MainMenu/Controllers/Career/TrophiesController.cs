/*
 * Controls the trophies child screen. It builds the view model and view together, animates in and
 * only then re-enables input. On close it disables input, calls `onCloseRequested`, and calls
 * `returnToParent` after the exit animation.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career
{
    public class TrophiesController : ICareerChildController, ITrackableScreen
    {
        readonly TrophiesViewModel model;
        readonly Action onCloseRequested;
        readonly Action returnToParent;
        readonly TrophiesView view;

        public TrophiesController(IInstance parent, Action onCloseRequested, Action returnToParent)
        {
            this.onCloseRequested = onCloseRequested;
            this.returnToParent = returnToParent;
            model = new TrophiesViewModel();
            view = new TrophiesView(parent, model, OnCloseRequested);
        }

        public void Dispose()
        {
            view.DisposeIfNotNull();
        }

        public MainMenuGameState SaveGameState()
        {
            // Returns null: no binder flag is stored for this screen.
            return null;
        }

        public void Load()
        {
            // Passes itself as the trackable screen.
            Track.Screen(this);

            view.AnimateIn(Context.Input.Enable)
                .Asynchronously();
        }

        void OnCloseRequested()
        {
            Context.Input.Disable();
            onCloseRequested();

            view.AnimateOut(returnToParent)
                .Asynchronously();
        }
    }
}
