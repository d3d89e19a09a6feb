using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using System;
using UnityEngine;
using Sfx = Dalvitro.Unity.TTT.Audio.Sfx;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    /// <summary>
    /// Plays crowd sounds for match events. The constructor subscribes fifteen handlers, and
    /// Dispose must be called to remove them. Each handler stores the effect it plays in clapEffect
    /// or introEffect.
    /// </summary>
    public class Crowd : IDisposable
    {
        protected readonly bool isArenaLarge;

        protected ISoundEffect clapEffect;

        protected ISoundEffect introEffect;

        public Crowd(int arenaIndex)
        {
            // Arena size is read once here; the intro and win handlers choose larger or smaller
            // sounds from it.
            isArenaLarge = ArenaData.ForArena(arenaIndex).IsLarge;

            // Every subscription here has a matching unsubscribe in Dispose, so add or remove them
            // in pairs.
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.GameComplete>(OnGameComplete);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.HumanDisqualified>(OnHumanDisqualified);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.HumanEntersArena>(OnHumanEntersArena);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.HumanForfeits>(OnHumanForfeits);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.HumanHitsAce>(OnHumanHitsAce);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.HumanLosesLongRally>(OnHumanLosesLongRally);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.HumanLosesMatch>(OnHumanLosesMatch);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.HumanWinsLongRally>(OnHumanWinsLongRally);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.HumanWinsMajorMatch>(OnHumanWinsMajorMatch);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.HumanWinsMinorMatch>(OnHumanWinsMinorMatch);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.HumanWinsWithEndOfTableHit>(OnHumanWinsWithEndOfTableHit);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.HumanWinsWithFastSmash>(OnHumanWinsWithFastSmash);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.HumanWinsWithSmash>(OnHumanWinsWithSmash);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.MatchStarting>(OnMatchStarting);
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.PlayerIsAboutToServe>(OnPlayerIsAboutToServe);
        }

        public void Dispose()
        {
            // Method groups create new delegates, but these compare equal by target and method, so
            // they match the subscriptions.
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.GameComplete>(OnGameComplete);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.HumanDisqualified>(OnHumanDisqualified);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.HumanEntersArena>(OnHumanEntersArena);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.HumanForfeits>(OnHumanForfeits);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.HumanHitsAce>(OnHumanHitsAce);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.HumanLosesLongRally>(OnHumanLosesLongRally);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.HumanLosesMatch>(OnHumanLosesMatch);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.HumanWinsLongRally>(OnHumanWinsLongRally);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.HumanWinsMajorMatch>(OnHumanWinsMajorMatch);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.HumanWinsMinorMatch>(OnHumanWinsMinorMatch);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.HumanWinsWithEndOfTableHit>(OnHumanWinsWithEndOfTableHit);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.HumanWinsWithFastSmash>(OnHumanWinsWithFastSmash);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.HumanWinsWithSmash>(OnHumanWinsWithSmash);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.MatchStarting>(OnMatchStarting);
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.PlayerIsAboutToServe>(OnPlayerIsAboutToServe);

            // Only the effects currently held in the two fields are disposed here.
            clapEffect.DisposeIfNotNull();
            introEffect.DisposeIfNotNull();
        }

        private void OnGameComplete(MatchBroadcastEvents.GameComplete e)
        {
            // Each handler overwrites clapEffect, so the serve fade and Dispose reach only the
            // latest clap.
            clapEffect = Sfx.Crowd.Clap02();
            clapEffect.Play();

            // The fade starts right after Play, so this clap dies away without waiting for the
            // next serve.
            clapEffect.FadeOut(5f);

            Log(clapEffect, "Game Complete");
        }

        /// <summary>
        /// Virtual so subclasses can change the sound. An override should assign introEffect so the
        /// serve fade and Dispose still reach it.
        /// </summary>
        protected virtual void OnHumanEntersArena(MatchBroadcastEvents.HumanEntersArena e)
        {
            // Kept apart from clapEffect, so a clap played later does not replace the intro before
            // the serve fades it.
            introEffect = isArenaLarge ? Sfx.Crowd.IntroLargeHall() : Sfx.Crowd.IntroSmallHall();
            introEffect.Play();

            Log(introEffect, "Human Entering Arena");
        }

        private void OnHumanDisqualified(MatchBroadcastEvents.HumanDisqualified e)
        {
            // Disqualification and forfeit share this clip.
            clapEffect = Sfx.Crowd.Clap04();
            clapEffect.Play();

            Log(clapEffect, "Disqualified");
        }

        private void OnHumanForfeits(MatchBroadcastEvents.HumanForfeits e)
        {
            clapEffect = Sfx.Crowd.Clap04();
            clapEffect.Play();

            Log(clapEffect, "Forfeits");
        }

        private void OnHumanHitsAce(MatchBroadcastEvents.HumanHitsAce e)
        {
            // Random.Range with int arguments excludes the upper bound, so this gives 0 to 5, one
            // value per clip. The bound must equal the number of branches. The NullSoundEffect
            // branch only covers values outside that range.
            var rnd = UnityEngine.Random.Range(0, 6);

            if (rnd == 0) clapEffect = Sfx.Crowd.Clap01();
            else if (rnd == 1) clapEffect = Sfx.Crowd.Clap06();
            else if (rnd == 2) clapEffect = Sfx.Crowd.Clap09();
            else if (rnd == 3) clapEffect = Sfx.Crowd.Clap16();
            else if (rnd == 4) clapEffect = Sfx.Crowd.Clap19();
            else if (rnd == 5) clapEffect = Sfx.Crowd.Clap21();
            else clapEffect = new NullSoundEffect();

            clapEffect.Play();

            Log(clapEffect, "Ace");
        }

        private void OnHumanLosesLongRally(MatchBroadcastEvents.HumanLosesLongRally e)
        {
            // The upper bound 8 gives 0 to 7, one value for each of the eight clips.
            var rnd = UnityEngine.Random.Range(0, 8);

            if (rnd == 0) clapEffect = Sfx.Crowd.Clap04();
            else if (rnd == 1) clapEffect = Sfx.Crowd.Clap05();
            else if (rnd == 2) clapEffect = Sfx.Crowd.Clap08();
            else if (rnd == 3) clapEffect = Sfx.Crowd.Clap11();
            else if (rnd == 4) clapEffect = Sfx.Crowd.Clap12();
            else if (rnd == 5) clapEffect = Sfx.Crowd.Clap25();
            else if (rnd == 6) clapEffect = Sfx.Crowd.Clap29();
            else if (rnd == 7) clapEffect = Sfx.Crowd.Clap30();
            else clapEffect = new NullSoundEffect();

            clapEffect.Play();

            Log(clapEffect, "Lost Long Rally");
        }

        private void OnHumanLosesMatch(MatchBroadcastEvents.HumanLosesMatch e)
        {
            clapEffect = Sfx.Crowd.ApplauseLose();
            clapEffect.Play();

            Log(clapEffect, "Lost Match");
        }

        /// <summary>
        /// Virtual; an override should assign clapEffect so the serve fade and Dispose still reach
        /// it.
        /// </summary>
        protected virtual void OnHumanWinsLongRally(MatchBroadcastEvents.HumanWinsLongRally e)
        {
            // The upper bound 10 gives 0 to 9, matching the ten clips below.
            var rnd = UnityEngine.Random.Range(0, 10);

            if (rnd == 0) clapEffect = Sfx.Crowd.Clap01();
            else if (rnd == 1) clapEffect = Sfx.Crowd.Clap02();
            else if (rnd == 2) clapEffect = Sfx.Crowd.Clap06();
            else if (rnd == 3) clapEffect = Sfx.Crowd.Clap07();
            else if (rnd == 4) clapEffect = Sfx.Crowd.Clap10();
            else if (rnd == 5) clapEffect = Sfx.Crowd.Clap16();
            else if (rnd == 6) clapEffect = Sfx.Crowd.Clap17();
            else if (rnd == 7) clapEffect = Sfx.Crowd.Clap19();
            else if (rnd == 8) clapEffect = Sfx.Crowd.Clap20();
            else if (rnd == 9) clapEffect = Sfx.Crowd.Clap22();
            else clapEffect = new NullSoundEffect();

            clapEffect.Play();

            Log(clapEffect, "Won Long Rally");
        }

        private void OnHumanWinsMajorMatch(MatchBroadcastEvents.HumanWinsMajorMatch e)
        {
            // In a large arena a major win gets the large applause; otherwise it steps down to
            // medium.
            clapEffect = isArenaLarge ? Sfx.Crowd.ApplauseLarge() : Sfx.Crowd.ApplauseMedium();
            clapEffect.Play();

            Log(clapEffect, "Won Major Match");
        }

        protected virtual void OnHumanWinsMinorMatch(MatchBroadcastEvents.HumanWinsMinorMatch e)
        {
            // Minor wins sit one step below major ones: medium in a large arena, small otherwise.
            clapEffect = isArenaLarge ? Sfx.Crowd.ApplauseMedium() : Sfx.Crowd.ApplauseSmall();
            clapEffect.Play();

            Log(clapEffect, "Won Minor Match");
        }

        private void OnHumanWinsWithEndOfTableHit(MatchBroadcastEvents.HumanWinsWithEndOfTableHit e)
        {
            // The upper bound 7 gives 0 to 6, matching the seven clips.
            var rnd = UnityEngine.Random.Range(0, 7);

            if (rnd == 0) clapEffect = Sfx.Crowd.Clap03();
            else if (rnd == 1) clapEffect = Sfx.Crowd.Clap06();
            else if (rnd == 2) clapEffect = Sfx.Crowd.Clap09();
            else if (rnd == 3) clapEffect = Sfx.Crowd.Clap10();
            else if (rnd == 4) clapEffect = Sfx.Crowd.Clap16();
            else if (rnd == 5) clapEffect = Sfx.Crowd.Clap19();
            else if (rnd == 6) clapEffect = Sfx.Crowd.Clap21();
            else clapEffect = new NullSoundEffect();

            clapEffect.Play();

            Log(clapEffect, "Won at End of Table Hit");
        }

        protected virtual void OnHumanWinsWithFastSmash(MatchBroadcastEvents.HumanWinsWithFastSmash e)
        {
            // The upper bound 8 gives 0 to 7, matching the eight clips.
            var rnd = UnityEngine.Random.Range(0, 8);

            if (rnd == 0) clapEffect = Sfx.Crowd.Clap02();
            else if (rnd == 1) clapEffect = Sfx.Crowd.Clap03();
            else if (rnd == 2) clapEffect = Sfx.Crowd.Clap07();
            else if (rnd == 3) clapEffect = Sfx.Crowd.Clap10();
            else if (rnd == 4) clapEffect = Sfx.Crowd.Clap16();
            else if (rnd == 5) clapEffect = Sfx.Crowd.Clap17();
            else if (rnd == 6) clapEffect = Sfx.Crowd.Clap21();
            else if (rnd == 7) clapEffect = Sfx.Crowd.Clap23();
            else clapEffect = new NullSoundEffect();

            clapEffect.Play();

            Log(clapEffect, "Won with Fast Smash");
        }

        private void OnHumanWinsWithSmash(MatchBroadcastEvents.HumanWinsWithSmash e)
        {
            // The upper bound 7 gives 0 to 6, matching the seven clips.
            var rnd = UnityEngine.Random.Range(0, 7);

            if (rnd == 0) clapEffect = Sfx.Crowd.Clap01();
            else if (rnd == 1) clapEffect = Sfx.Crowd.Clap03();
            else if (rnd == 2) clapEffect = Sfx.Crowd.Clap06();
            else if (rnd == 3) clapEffect = Sfx.Crowd.Clap16();
            else if (rnd == 4) clapEffect = Sfx.Crowd.Clap17();
            else if (rnd == 5) clapEffect = Sfx.Crowd.Clap19();
            else if (rnd == 6) clapEffect = Sfx.Crowd.Clap23();
            else clapEffect = new NullSoundEffect();

            clapEffect.Play();

            Log(clapEffect, "Won with Smash");
        }

        protected virtual void OnMatchStarting(MatchBroadcastEvents.MatchStarting e)
        {
            // The upper bound 5 gives 0 to 4, matching the five clips.
            var rnd = UnityEngine.Random.Range(0, 5);

            if (rnd == 0) clapEffect = Sfx.Crowd.Clap06();
            else if (rnd == 1) clapEffect = Sfx.Crowd.Clap07();
            else if (rnd == 2) clapEffect = Sfx.Crowd.Clap16();
            else if (rnd == 3) clapEffect = Sfx.Crowd.Clap17();
            else if (rnd == 4) clapEffect = Sfx.Crowd.Clap19();
            else clapEffect = new NullSoundEffect();

            clapEffect.Play(0.8f); // wait

            Log(clapEffect, "Starting New Match");
        }

        private void OnPlayerIsAboutToServe(MatchBroadcastEvents.PlayerIsAboutToServe e)
        {
            // Both fields stay null until their first event arrives, so the serve may come before
            // either is set.
            if (introEffect != null)
                introEffect.FadeOut(1.8f);

            if (clapEffect != null)
                clapEffect.FadeOut(1.8f);
        }

        [Design.UsedImplicitly]
        protected void Log(ISoundEffect soundEffect, string eventName)
        {
        }
    }
}
