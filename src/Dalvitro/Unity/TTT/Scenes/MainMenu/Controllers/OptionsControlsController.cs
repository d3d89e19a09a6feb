/*
 * Bat-controls options overlay: the constructor builds the controls view with the inherited
 * OnClose as its close callback, and on close the base class calls SaveData with the preferences
 * snapshot taken at construction. SaveData checks grip, touch, offset and opacity against that
 * snapshot and sends one analytics event if any changed.
 */
using System;
using Dalvitro.Unity.TTT.Analytics;
using static Dalvitro.Unity.TTT.Data.Preferences;
using Dalvitro.Unity.TTT.Scenes.Match.ViewModels;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
    public class OptionsControlsController : OptionsSettingsChildController
    {
        public OptionsControlsController(Action prepareToReturnToParentMenu, Action returnToParentMenu) : base(
            prepareToReturnToParentMenu, returnToParentMenu)
        {
            var data = new PauseViewModel.ControlsType();
            // Closing the view runs the inherited OnClose, which disables input, calls SaveData
            // and then animates out.
            view = new OptionsControlsView(OnClose, data);
        }

        protected override void SaveData(Snapshot snapshot)
        {
            // Starts from snapshot values; each changed setting overwrites its own, so the report
            // carries every current value.
            var changed = false;
            var grip = snapshot.Grip;
            var touch = snapshot.Touch;
            var offset = snapshot.Offset;
            var opacity = snapshot.Opacity;

            // A callback runs only for a changed setting; e.g. changing just opacity leaves grip,
            // touch and offset at their snapshot values.
            snapshot.IfGripChangedThen(newGrip =>
            {
                grip = newGrip;
                changed = true;
            });

            snapshot.IfTouchChangedThen(newTouch =>
            {
                touch = newTouch;
                changed = true;
            });

            snapshot.IfOffsetChangedThen(newOffset =>
            {
                offset = newOffset;
                changed = true;
            });

            snapshot.IfOpacityChangedThen(newOpacity =>
            {
                opacity = newOpacity;
                changed = true;
            });

            // Reported once with all four values, and only if at least one changed.
            if (changed) Track.BatControlsChanged(grip, touch, offset, opacity);
        }
    }
}
