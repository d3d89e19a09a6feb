/*
 * Holds the fixed settings of one career event: medal score thresholds, duration, arena, human
 * bat, id and ball colour. Subclasses supply only the picture loader through the abstract hook.
 * The constructor calls that hook before it derives the ball colour from the arena's data.
 */
using System;
using static Dalvitro.Unity.TTT.Scenes.Match.Widgets.Ball;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
    public abstract class CareerEventConfig : IEventConfig
    {
        protected abstract void ConfigurePictureTextureLoader();

        protected CareerEventConfig(
            int bronzeThreshold, int silverThreshold, int goldThreshold,
            int duration, int arenaIndex, int humanBatIndex, int id)
        {
            BronzeThreshold = bronzeThreshold;
            SilverThreshold = silverThreshold;
            GoldThreshold = goldThreshold;
            Duration = duration;
            ArenaIndex = arenaIndex;
            HumanBatIndex = humanBatIndex;
            TickerText = "";
            Id = id;

            // This runs before any derived constructor body, so an override must not rely on
            // fields that the subclass constructor sets.
            ConfigurePictureTextureLoader();

            // Read after the loader hook; the protected setter still lets a subclass replace the
            // colour later.
            BallColour = ArenaData.ForArena(arenaIndex).BallColour;
        }

        public int ArenaIndex { get; private set; }
        public Colour BallColour { get; protected set; }
        public int BronzeThreshold { get; private set; }
        public int Duration { get; private set; }
        public int GoldThreshold { get; private set; }
        public int HumanBatIndex { get; private set; }
        public int Id { get; private set; }
        public Func<ITexturino> PictureTextureLoader { get; protected set; }
        public int SilverThreshold { get; private set; }
        /// <summary>
        /// Only the constructor sets this, to an empty string, so it stays empty for every event.
        /// </summary>
        public string TickerText { get; private set; }
    }
}
