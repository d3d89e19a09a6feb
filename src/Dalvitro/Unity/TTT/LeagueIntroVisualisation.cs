/*
 * Career-event intro that shows league standings before the first match. The constructor registers
 * a native back handler and builds a league-table screen for a single group holding all players;
 * Prepare readies that screen for the first match, Display shows the next match and then
 * re-enables input, and Hide and Dispose take it down. The back handler disables input, removes
 * itself and calls onQuit.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using UnityEngine;

namespace Dalvitro.Unity.TTT
{
    public class LeagueIntroVisualisation : ICareerEventIntro
    {
        readonly LeagueMatch firstMatch;
        readonly INativeBackListener nativeBackListener;
        readonly Action onQuit;
        readonly ILeagueTable screen;

        public LeagueIntroVisualisation(
            Player[] players,
            LeagueMatch firstMatch,
            Action onQuit,
            Action onPlay,
            string name)
        {
            this.firstMatch = firstMatch;
            this.onQuit = onQuit;

            nativeBackListener = SL.Get<INativeBackListener>();

            nativeBackListener.Push(OnNativeBackPressed);

            var group = new Group(0, players);

            screen = SL.Get<IScreenFactory>().Tournament.CreateLeagueTableForStandings(
                onQuit,
                ok => { onPlay(); },
                group,
                name,
                1
            );
        }

        public void Display(Action onComplete)
        {
            // onComplete is never called here; the chain ends by re-enabling input.
            Chains.Start
                .With(screen.DisplayNextMatch)
                .Then(Context.Input.Enable)
                .Run(null);
        }

        public void Dispose()
        {
            // The back handler may already have popped itself, so this uses EnsureNot rather than
            // a second Pop.
            nativeBackListener.EnsureNot(OnNativeBackPressed);

            screen.DisposeIfNotNull();
        }

        public void Hide(Action onComplete)
        {
            screen.Hide(onComplete);
        }

        public void PlaySelectSound()
        {
            Audio.Sfx.Effects.EnterEvent().Play();
        }

        public void Prepare(Action onComplete)
        {
            screen.PrepareForNextMatch(firstMatch, onComplete);
        }

        void OnNativeBackPressed()
        {
            Context.Input.Disable();

            nativeBackListener.Pop(OnNativeBackPressed);

            onQuit();
        }
    }
}
