/*
 * Shared lifecycle for one page of the options overlay. The constructor pushes a native back
 * handler and snapshots the preferences, and subclasses must assign view there. Prepare loads the
 * view's resources, and Display animates the view in and then re-enables input. OnClose is reached
 * from the view or from the back key. It disables input, notifies the parent, passes the snapshot
 * to SaveData, plays the close effect and animates out before returning to the parent. Dispose
 * removes the back handler and disposes the view.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Data;
using static Dalvitro.Unity.TTT.Data.Preferences;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.ViewModels;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.Services;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
    public abstract class OptionsSettingsChildController : IDisposable, ITrackableScreen
    {
        private readonly INativeBackListener nativeBackListener;
        private readonly Action prepareToReturnToParentMenu;
        private readonly Action returnToParentMenu;
        private readonly Snapshot snapshot;
        protected IOptionsChildView view;

        protected OptionsSettingsChildController(Action prepareToReturnToParentMenu, Action returnToParentMenu)
        {
            this.prepareToReturnToParentMenu = prepareToReturnToParentMenu;
            this.returnToParentMenu = returnToParentMenu;

            nativeBackListener = SL.Get<INativeBackListener>();
            nativeBackListener.Push(OnNativeBackPressed);

            // Taken at construction, so SaveData receives the preferences as they were when the
            // page opened.
            snapshot = Settings.Preferences.TakeSnapshot();
        }

        public void Display(Action onComplete)
        {
            Track.Screen(this);
            Effects.OptionsOverlayOpen().Play();

            view.AnimateIn(delegate {
                Context.Input.Enable();
                onComplete();
            });
        }

        public void Dispose()
        {
            nativeBackListener.EnsureNot(OnNativeBackPressed);

            view.DisposeIfNotNull();
        }

        public void Prepare(Action onComplete)
        {
            view.LoadResources(delegate { Wait.For(.1f).Then(onComplete); });
        }

        protected void OnClose()
        {
            Context.Input.Disable();

            prepareToReturnToParentMenu();

            SaveData(snapshot);

            Effects.OptionsOverlayClose().Play();

            view.AnimateOut(returnToParentMenu);
        }

        protected virtual void SaveData(Snapshot snapshot)
        {
        }

        private void OnNativeBackPressed()
        {
            Context.Input.Disable();

            // The handler is popped before closing so it does not stay on the back stack. Dispose
            // also calls EnsureNot for the same handler, which covers pages that close another
            // way.
            nativeBackListener.Pop(OnNativeBackPressed);

            OnClose();
        }
    }
}
