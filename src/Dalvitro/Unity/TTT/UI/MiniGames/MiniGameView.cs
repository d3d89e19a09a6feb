/*
 * Connects a mini game presenter to the screen. It registers itself as the presenter's view, keeps
 * the game from the view model, turns global input on or off, and switches back to the main menu
 * level. Disposing it disposes its own token and then the presenter.
 */
using System;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models.Multiplayer;

namespace Dalvitro.Unity.TTT.UI.MiniGames
{
    public class MiniGameView : IMiniGamePresentable, IMiniGameView
    {
        readonly ActionsToken disposeToken;
        readonly IMultiplayerScreenFactory screenFactory;
        readonly MiniGameViewModel vm;
        readonly IMiniGamePresenter p;
        MainCamera camera;
        IMaterialis statusMaterial;
        IInstance watchMe;
        IMiniGame miniGame;

        public MiniGameView(IMultiplayerScreenFactory screenFactory, IMiniGamePresenter presenter, MiniGameViewModel vm) {
            this.disposeToken = new ActionsToken();
            this.screenFactory = screenFactory;
            this.vm = vm;
            p = presenter;
            // Registering here lets the presenter and its states reach view methods such as
            // EnterArena.
            p.View = this;

            miniGame = vm.Game;
        }

        public void Dispose() {
            disposeToken.Dispose();
            p.Dispose();
            OnDispose();
        }

        public void EnableInput() {
            Context.Input.Enable();
        }

        public void EnterArena(bool rotated, IMatchPlayer1 player1, IMatchPlayer2 player2, Action oc) {
        }

        public void Prepare() {
        }

        public void SwitchToMainMenu(Action oc = null) {
            // Input is disabled before the level switch begins. oc is handed to SwitchLevel.To
            // unchanged.
            DisableInput();
            SwitchLevel.To(Levels.MainMenu, oc);
        }

        protected void AnimateInCamera(Action oc) {   
        }

        void OnDispose() {
        }

        void DisableInput() {
            Context.Input.Disable();
        }
    }


}
