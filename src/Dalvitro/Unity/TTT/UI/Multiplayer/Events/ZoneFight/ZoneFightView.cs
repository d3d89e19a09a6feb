/*
 * Implements the zone fight event screen mostly by passing calls to a shared EventView, which is
 * built with a ZoneFightVM for the camera setup. The presenter p drives the screen. This class
 * adds input switching through Context.Input, builds the aborted-match results screen through the
 * screen factory, and records the loaded table in Table.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

using Dalvitro.Unity.Widgets;

using System;

using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
using Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.EventSpecificResults;
using Dalvitro.Unity.TTT.UI.Multiplayer.Events.Common;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.Events.ZoneFight
{
    public class ZoneFightView : YObject, IZoneFightView
    {
        private readonly IZoneFightPresenter p;
        private readonly IMultiplayerScreenFactory screenFactory;
        private readonly IMultiplayerTranslations translations;
        private readonly EventView view;

        public ZoneFightView(IZoneFightPresenter p, IMultiplayerScreenFactory screenFactory, IMultiplayerTranslations translations)
        {
            this.p = p;
            this.screenFactory = screenFactory;
            this.translations = translations;
            var vm = new ZoneFightVM();
            // Each delegating method below calls this EventView, so it is created once here and
            // kept for the life of the view.
            this.view = new EventView(this, p, vm, translations);
        }

        public event System.Action<int> CountdownChanged;

        public IInstance Table { get; private set; }

        public void DisableInput()
        {
            Context.Input.Disable();
        }

        public void DisplayForfeitConfirmation(Action onClose)
        {
        }

        public void DisplayLostConnection(Action oc)
        {
            // Screen2 is faded in and the forfeit button hidden before the message is shown. The
            // connection type from the presenter's session is passed on for the message.
            Screen2.EnsureFadedIn();
            HideForfeitButton();
            view.DisplayLostConnection(p.Session.ConnectionType, oc);
        }

        public IMultiplayerMatchResults DisplayMatchAborted(IMultiPlayer player1, IMultiPlayer player2, Action onQuit)
        {
            // Input is disabled before the results screen appears. The same onQuit callback is
            // given for all three results actions, so any choice leads to quitting.
            DisableInput();
            var screen = screenFactory.CreateMatchResults(p.Session, player1, player2, MatchAbortedResult.Create(translations.MatchResults), onQuit, onQuit, onQuit);
            screen.PrepareAndDisplay();
            // The screen's disposal is tied to this view, and the caller still gets the screen
            // back.
            screen.DisposeWith(this);
            return screen;
        }

        public void EnableInput()
        {
            Context.Input.Enable();
        }

        public void FlyDownToTable(IMatchup matchup, Action oc)
        {
            view.FlyDownToTable(matchup, oc);
        }

        public void GoToStaringPosition(Action oc)
        {
            view.GoToStaringPosition(oc);
        }

        public void HideForfeitButton()
        {
            view.HideForfeitButton();
        }

        public void LoadEnvironment(ArenaData arena, bool isRotated, Action oc)
        {
            // Table is set before EventView loads the environment, so it is already assigned when
            // the completion callback oc runs.
            Table = Environment.LoadTable(ArenaData.NightClub.Index);
            view.LoadEnvironment(arena, isRotated, oc);
            LoadColliders(arena);
        }

        public PipelineToken MatchUp(IMatchup matchup, Action oc)
        {
            return view.MatchUp(matchup, oc);
        }

        public void Prepare()
        {
            view.Prepare();
        }

        private void LoadColliders(ArenaData arena)
        {
        }
    }
}
