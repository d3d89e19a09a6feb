/*
 * Picks crowd sounds for multiplayer matches by overriding five Crowd event handlers. Each handler
 * chooses a clip, either fixed or drawn with Random.Range, stores it in the introEffect or
 * clapEffect field it shares with the base class, plays it and passes it to Log with a short
 * label. The only arena-dependent choice reads isArenaLarge, which is not declared here, so it
 * comes from the base class.
 */
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    /// <summary>
    /// Crowd reactions for multiplayer matches. Every handler plays the chosen clip at once and
    /// logs it.
    /// </summary>
    public class MultiplayerCrowd : Crowd
    {
        /// <summary>
        /// Adds no state of its own; the arena index goes straight to the Crowd constructor.
        /// </summary>
        public MultiplayerCrowd(int arenaIndex) 
            : base(arenaIndex)
        {
            
        }

        protected override void OnHumanEntersArena(MatchBroadcastEvents.HumanEntersArena e)
        {
            // Large arenas reuse the large-hall intro and small ones get the multiplayer intro.
            introEffect = isArenaLarge ? (ISoundEffect) Audio.Sfx.Crowd.IntroLargeHall02() : Audio.Sfx.Crowd.IntroSmallMultiplayer();
            // introEffect is also written by OnMatchStarting, so whichever of the two events fires
            // last leaves its clip in the field.
            introEffect.Play();
            Log(introEffect, "Human Entering Arena");
        }

        /// <summary>
        /// Each draw maps to one clap, for example a draw of 4 gives Clap10 and a draw of 10 gives
        /// Clap22.
        /// </summary>
        protected override void OnHumanWinsLongRally(MatchBroadcastEvents.HumanWinsLongRally e)
        {
            // Random.Range with ints excludes the upper bound, so 0..10 covers all eleven branches
            // and the NullSoundEffect branch cannot be reached. Adding a clip needs the bound
            // raised as well.
            int clip = Random.Range(0, 11);
            if (clip == 0) clapEffect = Audio.Sfx.Crowd.Clap01();
            else
            if (clip == 1) clapEffect = Audio.Sfx.Crowd.Clap02();
            else
            if (clip == 2) clapEffect = Audio.Sfx.Crowd.Clap06();
            else
            if (clip == 3) clapEffect = Audio.Sfx.Crowd.Clap07();
            else
            if (clip == 4) clapEffect = Audio.Sfx.Crowd.Clap10();
            else
            if (clip == 5) clapEffect = Audio.Sfx.Crowd.Clap16();
            else
            if (clip == 6) clapEffect = Audio.Sfx.Crowd.Clap17();
            else
            if (clip == 7) clapEffect = Audio.Sfx.Crowd.Clap18();
            else
            if (clip == 8) clapEffect = Audio.Sfx.Crowd.Clap19();
            else
            if (clip == 9) clapEffect = Audio.Sfx.Crowd.Clap20();
            else
            if (clip == 10) clapEffect = Audio.Sfx.Crowd.Clap22();
            else clapEffect = new NullSoundEffect();
            clapEffect.Play();
            Log(clapEffect, "Won Long Rally");
        }

        protected override void OnHumanWinsMinorMatch(MatchBroadcastEvents.HumanWinsMinorMatch e)
        {
            // A minor-match win plays Clap24 every time, with no random draw.
            clapEffect = Audio.Sfx.Crowd.Clap24();
            clapEffect.Play();
            Log(clapEffect, "Won Throwdown");
        }

        /// <summary>
        /// This list overlaps the long-rally one but adds Clap03, Clap21 and Clap23 and drops
        /// Clap01, Clap06, Clap19, Clap20 and Clap22. A draw of 7 gives Clap21.
        /// </summary>
        protected override void OnHumanWinsWithFastSmash(MatchBroadcastEvents.HumanWinsWithFastSmash e)
        {
            // Upper bound 9 gives clips 0..8, matching the nine branches.
            int clip = Random.Range(0, 9);
            if (clip == 0) clapEffect = Audio.Sfx.Crowd.Clap02();
            else
            if (clip == 1) clapEffect = Audio.Sfx.Crowd.Clap03();
            else
            if (clip == 2) clapEffect = Audio.Sfx.Crowd.Clap07();
            else
            if (clip == 3) clapEffect = Audio.Sfx.Crowd.Clap10();
            else
            if (clip == 4) clapEffect = Audio.Sfx.Crowd.Clap16();
            else
            if (clip == 5) clapEffect = Audio.Sfx.Crowd.Clap17();
            else
            if (clip == 6) clapEffect = Audio.Sfx.Crowd.Clap18();
            else
            if (clip == 7) clapEffect = Audio.Sfx.Crowd.Clap21();
            else
            if (clip == 8) clapEffect = Audio.Sfx.Crowd.Clap23();
            else clapEffect = new NullSoundEffect();
            clapEffect.Play();
            Log(clapEffect, "Won with Fast Smash");
        }

        /// <summary>
        /// The match-start clip replaces any entry clip held in introEffect. A draw of 3 picks
        /// Clap18, which also appears in the long-rally and fast-smash lists.
        /// </summary>
        protected override void OnMatchStarting(MatchBroadcastEvents.MatchStarting e)
        {
            // Upper bound 4 covers the four intro claps.
            int clip = Random.Range(0, 4);
            if (clip == 0) introEffect = Audio.Sfx.Crowd.Clap13();
            else
            if (clip == 1) introEffect = Audio.Sfx.Crowd.Clap14();
            else
            if (clip == 2) introEffect = Audio.Sfx.Crowd.Clap15();
            else
            if (clip == 3) introEffect = Audio.Sfx.Crowd.Clap18();
            else introEffect = new NullSoundEffect();
            introEffect.Play();
            Log(introEffect, "Starting New Match");
        }
    }
}
