/*
 * Builds the fixed settings that the timed-event view reads: the arena's start placement, the
 * scorer caption, the event config, the target time, the timer colour direction and a pause after
 * the camera fly-by. Each public factory, one per event type, passes its translated caption and
 * flags to the shared private Create. Create copies the config's arena index and duration. All
 * setters are private, so the values are fixed once a factory returns.
 */
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Skittles;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon
{
    public class TimedEventViewModel
    {
        /// <summary>
        /// Looked up from the config's ArenaIndex; the view places the camera and WatchMe at its
        /// start positions when preparing the screen.
        /// </summary>
        public ArenaData ArenaData { get; private set; }
        /// <summary>
        /// Seconds to wait after the camera fly-by before continuing; zero means continue at once.
        /// </summary>
        public float PostCameraFlyByWait { get; private set; }
        /// <summary>
        /// The caption shown beside the score on the timer and scorer widget.
        /// </summary>
        public string ScorerText { get; private set; }
        /// <summary>
        /// The whole event config, handed to the how-to-play screen as its descriptor.
        /// </summary>
        public CareerEventConfig EventDescriptor { get; private set; }

        /// <summary>
        /// Taken from the event config's Duration and passed to the countdown timer.
        /// </summary>
        public int TargetTime { get; private set; }
        /// <summary>
        /// True only for Squares, whose scorer counts faults; all other events use false.
        /// </summary>
        public bool TimerRedToGreen { get; private set; }

        /// <summary>
        /// postCameraFlyByWait defaults to 0; of the factories below, only CreateForHalfTable
        /// passes a nonzero value.
        /// </summary>
        static TimedEventViewModel Create (CareerEventConfig config, string scorerText, bool timerRedToGreen, float postCameraFlyByWait = 0)
        {
            return new TimedEventViewModel {
                ArenaData = ArenaData.ForArena (config.ArenaIndex),
                PostCameraFlyByWait = postCameraFlyByWait,
                ScorerText = scorerText,
                EventDescriptor = config,
                TargetTime = config.Duration,
                TimerRedToGreen = timerRedToGreen
            };
        }

        public static TimedEventViewModel CreateForAccuracyZones (AccuracyZonesEventConfig config)
        {
            // The factories differ only in translation key and flags; the config subtype picks
            // which factory is called.
            return Create (config, TempTranslationsProvider.Get ("TimedEventsCommon.ZonesHit"), false);
        }

        public static TimedEventViewModel CreateForHalfTable (HalfTableEventConfig config)
        {
            // Named arguments make the 0.9 second wait explicit; the view waits this long after
            // the fly-by before continuing.
            return Create (config, TempTranslationsProvider.Get ("TimedEventsCommon.Score"), timerRedToGreen: false, postCameraFlyByWait: 0.9f);
        }

        public static TimedEventViewModel CreateForLittleHouse (LittleHouseEventConfig config)
        {
            return Create (config, TempTranslationsProvider.Get ("TimedEventsCommon.HousesHit"), false);
        }

        public static TimedEventViewModel CreateForMostReturns (MostReturnsEventConfig config)
        {
            return Create (config, TempTranslationsProvider.Get ("TimedEventsCommon.Returns"), false);
        }

        public static TimedEventViewModel CreateForSkittles (SkittlesEventConfig config)
        {
            return Create (config, TempTranslationsProvider.Get ("TimedEventsCommon.Skittles"), false);
        }

        public static TimedEventViewModel CreateForSquares (SquaresEventConfig config)
        {
            return Create (config, TempTranslationsProvider.Get ("TimedEventsCommon.Faults"), true);
        }
    }
}
