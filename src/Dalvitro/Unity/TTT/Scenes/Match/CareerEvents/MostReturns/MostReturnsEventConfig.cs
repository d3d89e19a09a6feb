/*
 * Holds the most-returns settings on top of the common career-event config: the per-return bonus,
 * the CPU character mutator, the fault penalty, the winner bonus and a report callback that
 * receives the scorer. The thresholds, duration, arena, bat index and id are passed to the base
 * constructor. Every property is set once, in the constructor.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns
{
    public class MostReturnsEventConfig : CareerEventConfig
    {
        private readonly string pictureSuffix;

        public MostReturnsEventConfig(int bonusPerReturn, int bronzeThreshold, int silverThreshold, int goldThreshold,
            int duration, int arenaIndex, int humanBatIndex,
            MostReturnsCpuCharacterMutator characterMutator, float faultPenalty, int winnerBonus, int id,
            Action<MostReturnsScorer> reportToGameCenter, string pictureSuffix = "")
            : base(bronzeThreshold, silverThreshold, goldThreshold, duration, arenaIndex, humanBatIndex, id)
        {
            this.pictureSuffix = pictureSuffix;

            BonusPerReturn = bonusPerReturn;
            CharacterMutator = characterMutator;
            FaultPenalty = faultPenalty;
            WinnerBonus = winnerBonus;
            ReportToGameCenter = reportToGameCenter;
        }

        public int BonusPerReturn { get; private set; }

        public MostReturnsCpuCharacterMutator CharacterMutator { get; private set; }

        public float FaultPenalty { get; private set; }

        public Action<MostReturnsScorer> ReportToGameCenter { get; private set; }
        public int WinnerBonus { get; private set; }

        protected override void ConfigurePictureTextureLoader()
        {
            // The lambda delays the texture lookup until PictureTextureLoader is invoked, and uses
            // the suffix captured at construction.
            PictureTextureLoader = () => Assets.Textures.Natives.EventDescriptions.MostReturns(pictureSuffix);
        }
    }
}
