/*
 * Picks crowd sounds for throwdown matches by overriding five Crowd event handlers. Each handler
 * chooses a clip, either fixed or drawn with Random.Range, stores it in the introEffect or
 * clapEffect field it shares with the base class, plays it at once and passes it to Log with a
 * label. Unlike the multiplayer crowd, arena size plays no part in any choice, so the arena index
 * matters here only to the base class.
 */
using Dalvitro.Unity.TTT.Audio;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    /// <summary>
    /// Crowd reactions for throwdown matches.
    /// </summary>
    public class ThrowdownCrowd : Crowd
    {
        /// <summary>
        /// Adds no state of its own; the arena index is handed straight to the Crowd constructor.
        /// </summary>
        public ThrowdownCrowd(int arenaIndex)
            : base(arenaIndex)
        {
            
        }

        protected override void OnHumanEntersArena(MatchBroadcastEvents.HumanEntersArena e)
        {
            // Upper bound 3 gives clips 0..2, so the NullSoundEffect fallback is never chosen.
            int clip = Random.Range(0, 3);
            // Entry draws from Clap13, Clap14 and Clap15, the same claps OnMatchStarting uses
            // apart from Clap18. A draw of 1 gives Clap14.
            if (clip == 0) introEffect = Audio.Sfx.Crowd.Clap13();
            else
            if (clip == 1) introEffect = Audio.Sfx.Crowd.Clap14();
            else
            if (clip == 2) introEffect = Audio.Sfx.Crowd.Clap15();
            else introEffect = new NullSoundEffect();
            introEffect.Play();
            Log(introEffect, "Human Entering Arena");
        }

        protected override void OnHumanWinsLongRally(MatchBroadcastEvents.HumanWinsLongRally e)
        {
            // The int range excludes 11, so all eleven clap branches can be picked.
            int clip = Random.Range(0, 11);
            // Each draw picks one clap, for example a draw of 0 gives Clap01 and a draw of 8 gives
            // Clap19.
            if(clip == 0) clapEffect = Audio.Sfx.Crowd.Clap01();
            else
            if(clip == 1) clapEffect = Audio.Sfx.Crowd.Clap02();
            else
            if(clip == 2) clapEffect = Audio.Sfx.Crowd.Clap06();
            else
            if(clip == 3) clapEffect = Audio.Sfx.Crowd.Clap07();
            else
            if(clip == 4) clapEffect = Audio.Sfx.Crowd.Clap10();
            else
            if(clip == 5) clapEffect = Audio.Sfx.Crowd.Clap16();
            else
            if(clip == 6) clapEffect = Audio.Sfx.Crowd.Clap17();
            else
            if(clip == 7) clapEffect = Audio.Sfx.Crowd.Clap18();
            else
            if(clip == 8) clapEffect = Audio.Sfx.Crowd.Clap19();
            else
            if(clip == 9) clapEffect = Audio.Sfx.Crowd.Clap20();
            else
            if(clip == 10) clapEffect = Audio.Sfx.Crowd.Clap22();
            else clapEffect = new NullSoundEffect();
            clapEffect.Play();
            Log(clapEffect, "Won Long Rally");
        }

        protected override void OnHumanWinsMinorMatch(MatchBroadcastEvents.HumanWinsMinorMatch e)
        {
            // A won throwdown always plays Clap24, with no random draw.
            clapEffect = Audio.Sfx.Crowd.Clap24();
            clapEffect.Play();
            Log(clapEffect, "Won Throwdown");
        }

        protected override void OnHumanWinsWithFastSmash(MatchBroadcastEvents.HumanWinsWithFastSmash e)
        {
            // Clips 0..8 match the nine fast-smash branches.
            int clip = Random.Range(0, 9);
            // This list overlaps the long-rally one but adds Clap03, Clap21 and Clap23. A draw of
            // 8 gives Clap23 and a draw of 0 gives Clap02.
            if(clip == 0) clapEffect = Audio.Sfx.Crowd.Clap02();
            else
            if(clip == 1) clapEffect = Audio.Sfx.Crowd.Clap03();
            else
            if(clip == 2) clapEffect = Audio.Sfx.Crowd.Clap07();
            else
            if(clip == 3) clapEffect = Audio.Sfx.Crowd.Clap10();
            else
            if(clip == 4) clapEffect = Audio.Sfx.Crowd.Clap16();
            else
            if(clip == 5) clapEffect = Audio.Sfx.Crowd.Clap17();
            else
            if(clip == 6) clapEffect = Audio.Sfx.Crowd.Clap18();
            else
            if(clip == 7) clapEffect = Audio.Sfx.Crowd.Clap21();
            else
            if(clip == 8) clapEffect = Audio.Sfx.Crowd.Clap23();
            else clapEffect = new NullSoundEffect();
            clapEffect.Play();
            Log(clapEffect, "Won with Fast Smash");
        }

        protected override void OnMatchStarting(MatchBroadcastEvents.MatchStarting e)
        {
            // Clips 0..3 cover the four match-start claps.
            int clip = Random.Range(0, 4);
            // Match start writes introEffect, replacing any clip the entry handler stored there. A
            // draw of 2 picks Clap15.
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
