/*
 * Drives the quick-game setup screen inside the main menu. The constructor schedules memory
 * cleaning, creates a container under the title option's parent, and gets the setup view from the
 * screen factory with the back and play callbacks. Display animates the title into the container,
 * while DisplayForDirectAccess places it there at once. Back animates everything out and calls the
 * parent menu with 0. Play builds a QuickGameEvent from the quick-game settings and switches to
 * the match level.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using IPlayer = Dalvitro.Unity.TTT.Models.Domain.IPlayer;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
    public class QuickGameController : IMainMenuChildController
    {
        private readonly IBackButton backButton;
        private readonly IQuickGame childController;
        private readonly EmptyInstance container;
        private readonly MemoryCleaner memoryCleaner;
        private readonly Action<float> returnToParentMenu;
        private readonly MenuOption titleMenuOption;
        /// <summary>
        /// Set by AnimateOutThenDispose before its delayed OnDispose, so a later Dispose call does
        /// nothing.
        /// </summary>
        private bool disposing;

        public QuickGameController(IPlayer player, MenuOption titleMenuOption, Action<float> returnToParentMenu, IBackButton backButton)
        {
            this.titleMenuOption = titleMenuOption;
            this.returnToParentMenu = returnToParentMenu;
            this.backButton = backButton;

            memoryCleaner = new MemoryCleaner("QuickGame1PSetupController");
            memoryCleaner.FullCleanIn(7f, 5f);

            // The title is reparented into this container while shown. It is moved back to
            // container.Parent before the container is disposed.
            container = new EmptyInstance("Container", titleMenuOption.Parent);

            childController = SL.Get<IScreenFactory>().CreateQuickGame(player, backButton, OnBackButtonClicked, OnRequestPlay);
        }

        public void AnimateOutThenDispose(ReturnToMainMenuData data, Action onComplete)
        {
            disposing = true;

            // Same order as the back path: the title leaves the container first, then the
            // container is disposed.
            titleMenuOption.Parent = container.Parent;
            container.DisposeIfNotNull();

            TickerUnity.Clear();

            // The child view and the memory cleaner are released one second later, and then
            // onComplete runs.
            Wait.For(1).Then(delegate
             {
                 OnDispose();
                 onComplete();
             });
        }

        public void Display()
        {
            childController.Display();
            AnimateInTitle();
        }

        public void DisplayForDirectAccess()
        {
#pragma warning disable CS0618 // Type or member is obsolete
            RateUsScheduler.Instance.DisplayIfAppropriate(4f, () => Track.Screen("QuickGame1PBasicSetupController"));
#pragma warning restore CS0618 // Type or member is obsolete

            childController.DisplayForDirectAccess();

            DisplayTitle();
        }

        public void Dispose()
        {
            if (disposing) return;
            disposing = true;
            OnDispose();
        }

        public void Prepare(Action onComplete)
        {
            backButton.SetClickListener(OnBackButtonClicked);
            childController.Prepare(onComplete);
        }

        public MainMenuGameState SaveGameState()
        {
            return new MainMenuGameState { QuickGame = true };
        }

        public void SelectTitle(Action onComplete)
        {
            titleMenuOption.Select();
            onComplete();
        }

        private void AnimateInTitle()
        {
            var finalPosition = titleMenuOption.Position;
            var collider = titleMenuOption.Collider.GameObject.GetComponent<BoxCollider>();
            var size = collider.size;
            // The offset comes from the collider size. A size of (4, 2, 1) gives (2, -1, -2).
            // container.Position is set to finalPosition minus this offset, so adding the offset
            // back gives the title's former position. The tween then moves the container to
            // GetTitlePosition over 1 s and scales it over 0.8 s.
            var initialPosition = new Vector3(size.y, -(size.y / 2), -(size.x / 2));

            titleMenuOption.Position = initialPosition;
            titleMenuOption.Parent = container;
            container.Position = finalPosition - initialPosition;

            InstanceExtensionsFor_iTween.MoveTo(container, null, iTween.EaseType.easeInOutQuad, false, null, GetTitlePosition(), 1f)
                .ScaleTo(null, GetTitleScale(), 0.8f, iTween.EaseType.linear);
        }

        private void DisplayTitle()
        {
            var collider = titleMenuOption.Collider.GameObject.GetComponent<BoxCollider>();
            var size = collider.size;

            titleMenuOption.Parent = container;
            // Same offset as AnimateInTitle, but the container is set to its end position and
            // scale directly, with no tween.
            titleMenuOption.Position = new Vector3(size.y, -(size.y / 2), -(size.x / 2));
            container.Position = GetTitlePosition();
            container.LocalScale = GetTitleScale();
        }

        private static Vector3 GetTitlePosition()
        {
            return Resolution.SwitchAR(new Vector3(-2.85f, 5.35f, 0.43f), new Vector3(-2.85f, 5.35f, 0.43f),
                new Vector3(-3.25f, 5.37f, 0.02f), new Vector3(-2.93f, 5.37f, 0.71f), null, null, null, null, null,
                new Vector3(-2.93f, 5.37f, 0.71f));
        }

        private static Vector3 GetTitleScale()
        {
            // The chosen value fills all three axes, so 0.7 gives (0.7, 0.7, 0.7).
            var value = Resolution.SwitchAR(0.788f, 0.788f, 0.788f, 0.7f, null, null, null, null, null, 0.7f);

            return new Vector3(value, value, value);
        }

        private void OnBackButtonClicked()
        {
            Context.Input.Disable();

            RateUsScheduler.Instance.CancelDisplay();

            // After this the back button no longer calls this controller while the transition
            // runs.
            backButton.ClearClickListener();

            memoryCleaner.Stop();

            // The setup view animates out with no callback. The return to the parent menu is timed
            // by the title chain instead, 0.2 s after the title's AnimateOut completes.
            childController.AnimateOut(null);

            titleMenuOption.Parent = container.Parent;
            container.DisposeIfNotNull();

            Start.With(titleMenuOption.AnimateOut)
                .Wait(.2f)
                .Then(delegate() { returnToParentMenu(0f); })
                .Run();
        }

        private void OnDispose()
        {
            childController.DisposeIfNotNull();
            memoryCleaner.DisposeIfNotNull();
        }

        private void OnRequestPlay()
        {
            Context.Input.Disable();

            RateUsScheduler.Instance.CancelDisplay();

            // The back listener is cleared here too, so back cannot run once a match has been
            // requested.
            backButton.ClearClickListener();

            var arenaIndex = Settings.QuickGame.LastArena;
            ArenaData arena;
            // A saved last arena of -1 means a random arena, and that arena's index is then used
            // for the match.
            if (arenaIndex == -1)
            {
                arena = ArenaData.GetRandomArena();
                arenaIndex = arena.Index;
            }
            else
            {
                arena = ArenaData.ForArena(arenaIndex);
            }

            var cpu = CpuPlayer.FromIndex(Settings.QuickGame.LastOpponent);
            var tipProvider = QuickTipProvider.CreateForQuickGame();

            // MaxBatId is 7 and FirstTo is 11, while BestOf comes from settings. The CPU's Rating
            // sets both MaxBallBounciness and CameraRetreat, and the table and ball colour come
            // from the arena.
            EventContext.CurrentEvent = new QuickGameEvent(new MatchDetails(Settings.QuickGame, tipProvider, "Quick Game", true)
            {
                MaxBatId = 7,
                BestOf = Settings.QuickGame.LastBestOfGames,
                Player1 = HumanPlayer.FromSettings(),
                Player2 = cpu,
                FirstTo = 11,
                ArenaIndex = arenaIndex,
                TableIndex = arena.TableIndex,
                BallColour = arena.BallColour,
                MaxBallBounciness = cpu.Rating,
                CameraRetreat = cpu.Rating
            });

            // The event is stored in EventContext.CurrentEvent before the level switch.
            SwitchLevel.To(Levels.Match, null, 1.1f);
        }
    }
}
