/*
 * Keeps the quick game choices in step with Settings.QuickGame and tells the view when it needs to
 * redraw. The constructor loads the last arena and difficulty, and ArenaChanged and
 * DifficultyChanged compare against them, so a repeated value writes nothing and redraws nothing.
 * Play and back both go through Close: a view animation first, then the callback given by the
 * owner, then AutoDisposeIfRequired.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.QuickGame
{
    public class QuickGamePresenter : Presenter<IQuickGameVPresentable>
    {
        readonly Action onPlayRequested;
        readonly Action returnToParentMenu;
        /// <summary>
        /// Null stands for no arena and is saved as -1.
        /// </summary>
        int? lastArena;
        int lastDifficulty;

        #region Constructors and Destructors

        public QuickGamePresenter(Action returnToParentMenu,
                                  Action onPlayRequested)
            : base(false)
        {
            this.returnToParentMenu = returnToParentMenu;
            this.onPlayRequested = onPlayRequested;
            lastArena = Settings.QuickGame.LastArena;
            lastDifficulty = Settings.QuickGame.LastSpeed;
        }

        #endregion

        #region Public Methods and Operators

        public void ArenaChanged(int? id)
        {
            // Nullable equality counts two nulls as equal, so repeated nulls are ignored too.
            if (lastArena == id)
                return;

            lastArena = id;
            Settings.QuickGame.LastArena = lastArena ?? -1;
            View.UpdateArena();
        }

        public void DifficultyChanged(int difficulty)
        {
            if (lastDifficulty == difficulty)
                return;

            lastDifficulty = difficulty;
            Settings.QuickGame.LastSpeed = lastDifficulty;
            View.UpdateDifficulty();
        }

        /// <summary>
        /// There is no check for repeats here, and no view refresh. The view updates its own
        /// best-of display in UpdateBestOf.
        /// </summary>
        public void OnBestOfRequested(int bestOf)
        {
            Settings.QuickGame.LastBestOfGames = bestOf;
        }

        public void OnPlayRequested()
        {
            Close(View.ReadyToPlay, onPlayRequested);
        }

        public void OnProfileRequested()
        {
            View.LaunchProfile();
        }

        public void RequestReturnToParent()
        {
            Close(View.AnimateOut, returnToParentMenu);
        }

        public void SaveGameData(int opponentIndex,
                                 int batId)
        {
            Settings.QuickGame.LastOpponent = opponentIndex;
            Settings.QuickGame.LastBat = batId;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The action receives the rest of the chain as its completion. For example,
        /// RequestReturnToParent passes AnimateOut, which runs the completion only after the
        /// slide-off finishes; then returnToParentMenu runs, and then AutoDisposeIfRequired.
        /// </summary>
        void Close(Action<Action> action,
                   Action callback)
        {
            Start.With(action)
                 .Then(callback)
                 .Then(AutoDisposeIfRequired)
                 .Run();
        }

        #endregion
    }
}
