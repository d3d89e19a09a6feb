/*
 * Handles the skin tab during a match time-out. Only available, unlocked skins apply to the match
 * player, and locked or unavailable taps are ignored with no purchase and no view change.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using System;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector.Tab
{
    public class SkinTabTimeOutPresenter : SkinTabPresenter
    {
        private readonly IMatchPlayer player;

        public SkinTabTimeOutPresenter(IMatchPlayer player, Action onSkinTabRequested)
            : base(onSkinTabRequested)
        {
            this.player = player;
        }

        public override void RequestUpdateBat(BatSkinVM batSkinVm)
        {
            if (batSkinVm.Unavailable ||
                batSkinVm.State == BatSkin.States.Locked)
            {
                return;
            }

            // Unlike the pause presenter, the view updates only after the skin has been accepted.
            View.PlayClickSound();
            player.SkinId = batSkinVm.Id;
            View.UpdateSelectedBat(batSkinVm);
        }
    }
}
