/*
 * Audio page of the options overlay. The constructor builds an OptionsAudioView from a new
 * PauseViewModel.AudioType and the base OnClose. SaveData is overridden to do nothing on close.
 */
using System;
using static Dalvitro.Unity.TTT.Data.Preferences;
using Dalvitro.Unity.TTT.Scenes.Match.ViewModels;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
    public class OptionsAudioController : OptionsSettingsChildController
    {
        public OptionsAudioController(Action prepareToReturnToParentMenu, Action returnToParentMenu) : base(
            prepareToReturnToParentMenu, returnToParentMenu)
        {
            var data = new PauseViewModel.AudioType();
            view = new OptionsAudioView(OnClose, data);
        }

        protected override void SaveData(Snapshot snapshot)
        {
        }
    }
}
