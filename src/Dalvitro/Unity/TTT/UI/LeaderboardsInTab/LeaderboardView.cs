/*
 * Builds a tabbed leaderboard screen from a container model: its Highlighter and Row children feed
 * three leaderboards (player event scores, friends, global), which all share that highlighter and
 * clone that row. One leaderboard is tracked as current, and each Show method hides it, shows its
 * target and records the target as current. A nested tab bar adds three clickable buttons that
 * tell the view model which tab was picked, refresh their sprites from it, and switch leaderboards
 * only when the view model allows. The tab bar is disposed with the view, and the view releases
 * the container material on dispose.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.LeaderboardsInTab
{
    public class LeaderboardView : YObject
    {
        private readonly ILeaderboard friendsLeaderboard;
        private readonly ILeaderboard globalLeaderboard;
        private readonly IMaterialis materialis;
        private readonly IInstance parent;
        private readonly ILeaderboard playerLeaderboard;
        private readonly LeaderboardsVM vm;

        /// <summary>
        /// Must be assigned before any Show method runs, since each one calls Hide on it first.
        /// </summary>
        private ILeaderboard currentLeaderboard;

        public LeaderboardView(LeaderboardsVM vm, IInstance parent, IMaterialis materialis)
        {
            this.vm = vm;
            this.parent = parent;
            this.materialis = materialis;

            var leaderboardContainer = CompoundGraphic.Create("LeagueTable", Assets.Models.Leaderboard, materialis, parent, new SPoint(310, 120), zOrder: 2);

            leaderboardContainer.SetLocalRotationZ(0);

            var highlighter = leaderboardContainer.FindChild("Highlighter");

            // Tied to this view's lifetime so the buttons' material is released when the view is
            // disposed.
            new LeaderboardTabs(this).DisposeWith(this);

            var rowInstance = leaderboardContainer.FindChild("Row");

            playerLeaderboard = Leaderboard.CreateEvent(vm.PlayerLeaderBoard, parent, highlighter, rowInstance, eventTitle: vm.EventTitle, scores: vm.Scores);
            friendsLeaderboard = Leaderboard.CreateGroup(vm.FriendsLeaderBoard, parent, highlighter, rowInstance, vm.Friends);
            globalLeaderboard = Leaderboard.CreateGroup(vm.GlobalLeaderBoard, parent, highlighter, rowInstance, vm.GlobalPlayers);
            // Disabled only after all three leaderboards have cloned it, so the template itself is
            // not shown.
            rowInstance.Disable(0f);
            // With the player board as current, ShowMeLeaderboard hides and then shows the same
            // board; the other two are then hidden so only the player board is visible at start.
            currentLeaderboard = playerLeaderboard;
            this.ShowMeLeaderboard();
            this.HideFriendsLeaderboard();
            this.HideGlobalLeaderboard();
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            materialis.ReleaseIfNotNull();
        }

        private void HideFriendsLeaderboard()
        {
            this.friendsLeaderboard.Hide();
        }

        private void HideGlobalLeaderboard()
        {
            this.globalLeaderboard.Hide();
        }

        private void ShowFriendsLeaderboard()
        {
            this.currentLeaderboard.Hide();
            this.friendsLeaderboard.Show();
            this.currentLeaderboard = this.friendsLeaderboard;
        }

        private void ShowGlobalLeaderboard()
        {
            this.currentLeaderboard.Hide();
            this.globalLeaderboard.Show();
            this.currentLeaderboard = this.globalLeaderboard;
        }

        private void ShowMeLeaderboard()
        {
            this.currentLeaderboard.Hide();
            this.playerLeaderboard.Show();
            this.currentLeaderboard = this.playerLeaderboard;
        }

        private class LeaderboardTabs : IDisposable
        {
            private readonly IMaterialis buttonMaterialis;
            private readonly Graphic friendsButton;
            private readonly Graphic globalButton;
            private readonly Graphic meButton;
            private readonly LeaderboardView v;

            public LeaderboardTabs(LeaderboardView v)
            {
                this.v = v;

                var structure = new TextureRepo();
                // Retained here and released in Dispose; all three buttons draw with this one
                // material.
                this.buttonMaterialis = new Materialis(Shaders.AlphaSelfIllum, structure.Atlases.Leaderboard, null).Retain();

                // Buttons sit in a row at y 370, 64 units apart (x 322, 386, 450), each with its
                // starting sprite taken from the view model.
                this.meButton = v.parent.AddGraphic(this.buttonMaterialis.Material, v.vm.MeSprite, new SPoint(322, 370), zOrder: 2, name: "Me");

                this.friendsButton = v.parent.AddGraphic(this.buttonMaterialis.Material, v.vm.FriendsSprite, new SPoint(386, 370), zOrder: 2, name: "Friends");

                this.globalButton = v.parent.AddGraphic(this.buttonMaterialis.Material, v.vm.GlobalSprite, new SPoint(450, 370), zOrder: 2, name: "Global");

                this.meButton.MakeClickable(this.OnMeRequested);
                this.friendsButton.MakeClickable(this.OnFriendsRequested);
                this.globalButton.MakeClickable(this.OnGlobalRequested);
            }

            public void Dispose()
            {
                this.buttonMaterialis.ReleaseIfNotNull();
            }

            /// <summary>
            /// The view model is told first so SetSprites reads the sprites for the new selection;
            /// the switch is skipped when ShowLeaderboard is false, but the sound still plays.
            /// </summary>
            private void OnFriendsRequested()
            {
                this.v.vm.TabSelected(Tabs.Friends);
                this.SetSprites();

                if (this.v.vm.ShowLeaderboard)
                {
                    this.v.ShowFriendsLeaderboard();
                }

                Effects.SkinSelect().Play();
            }

            private void OnGlobalRequested()
            {
                this.v.vm.TabSelected(Tabs.Global);
                this.SetSprites();

                if (this.v.vm.ShowLeaderboard)
                {
                    this.v.ShowGlobalLeaderboard();
                }

                Effects.SkinSelect().Play();
            }

            private void OnMeRequested()
            {
                this.v.vm.TabSelected(Tabs.Me);
                this.SetSprites();

                if (this.v.vm.ShowLeaderboard)
                {
                    this.v.ShowMeLeaderboard();
                }

                Effects.SkinSelect().Play();
            }

            /// <summary>
            /// Every button's sprite is reassigned on each click, because the view model supplies
            /// all three for the current selection.
            /// </summary>
            private void SetSprites()
            {
                this.friendsButton.Sprite = this.v.vm.FriendsSprite;
                this.globalButton.Sprite = this.v.vm.GlobalSprite;
                this.meButton.Sprite = this.v.vm.MeSprite;
            }
        }
    }
}
