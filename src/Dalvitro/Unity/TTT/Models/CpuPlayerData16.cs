/*
 * Defines one fixed CPU opponent by overriding the base class's build hooks. The constructor hands
 * identity and tuning values to the base class, and each Build method registers shot or pattern
 * factories into the builder it receives, most of them with a leading number. Many factory
 * arguments and most skill slots take the inherited Rating, so that one value feeds shots,
 * patterns and skills alike. The class keeps no state of its own, and the base class decides when
 * each hook is called.
 */
using UnityEngine;

using Dalvitro.Unity.TTT.Scenes.Match.Models;

using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;

namespace Dalvitro.Unity.TTT.Models
{
    public class CpuPlayerData16 : CpuPlayerData
    {
        /// <summary>
        /// Every value goes straight to the base constructor, and nothing is stored by this class;
        /// the 16 in the sixth argument matches the class's number suffix.
        /// </summary>
        public CpuPlayerData16()
            : base("Tobias", "Mueller", 15, 3f, 1.5f, 16, "Stefan", "Gruber", "Christian", "Wagner", "Jakob", "Gruber", "Jonas", "Bauer", "David", "Adler", "Luca", "Winkler", false, Sex.Male)
        { }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // Each rule joins a condition on the situation s with a gate (Always, a fixed
            // probability, or a threshold read from a) and then either one Use or several Choose
            // entries; the smash factory gets a fixed 1 instead of Rating.
            builder.BreakoutWhen(s => s.High).Always
                .Use(new SmashReturnFactory(1));

            builder.BreakoutWhen(s => s.NearNetLow).Always
                .Choose(50, new NearNetChipReturnFactory(Rating, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(Rating, Sides.Any, true, 0.2f));

            // The left and right extreme rules mirror each other and differ only in their Sides
            // value; their Choose numbers total 25, with 15 for side spin and 10 for the baseline
            // corner.
            builder.BreakoutWhen(s => s.ExtremeLeft).Always
                .Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Left))
                .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Left, Rating));

            builder.BreakoutWhen(s => s.ExtremeRight).Always
                .Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Right))
                .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Right, Rating));

            // Narrows ExtremeLeft with UnderPressureX and gates on Accuracy rather than Always;
            // the side spin here takes the fixed values 1 and 2 rather than Rating.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeLeft).WithProbabilityGreaterThan(a => a.Accuracy)
                .Choose(10, new SideSpinReturnFactory(1, 2, Sides.Left))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeRight).WithProbabilityGreaterThan(a => a.Accuracy)
                .Choose(10, new SideSpinReturnFactory(1, 2, Sides.Right))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            // The two lob entries differ only in their flag, and the false variant holds 7 of the
            // 8 total.
            builder.BreakoutWhen(s => s.UnderPressureZ).Always
                .Choose(7, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true));

            // Applies only away from the net, behind a fixed 0.4 gate that does not depend on any
            // attribute.
            builder.BreakoutWhen(s => s.Frustrated && !s.Net).WithProbability(0.4f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // This killer side spin fixes its first two arguments at 1 and adds 1.5f, unlike the
            // Rating-based side spin used in the breakouts.
            returns.Add(30, new SideSpinReturnFactory(1, 1, 1.5f, Sides.Any));
            returns.Add(10, new BaseLineCornerReturnFactory(1, Sides.Any, Rating));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            patterns.Add(30, new DefaultOffensiveReturnPatternFactory());
            patterns.Add(25, new MirrorSwitchAndKillReturnPatternFactory(Rating, 2, 4, Rating));
            patterns.Add(10, new SetupForSmashReturnPatternFactory(Rating, 1, 2));
        }
        
        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // Side spin is the only regular return registered here, built from Rating and the
            // fixed values 0.4f and 0.8f.
            returns.Add(30, new SideSpinReturnFactory(Rating, 0.4f, 0.8f, Sides.Any));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            patterns.Add(50, new DefaultServicePatternFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // Add calls chain on the builder they return; the leading numbers total 55, from three
            // entries at 15 and one at 10.
            services
                .Add(15, new BackhandCrossCourtServiceFactory(0.3f, 0.6f))
                .Add(15, new BackhandDownTheLineServiceFactory(Rating))
                .Add(15, new ForehandCrossCourtServiceFactory(0.4f, 1f))
                .Add(10, new ForehandRandomStraightServiceFactory(0.3f, 0.6f));
        }

        protected override CpuPlayerSkills GetSkills()
        {
            // Rating fills most slots, including all three Vector3 components; the fourth slot is
            // inverted, so a Rating of 0.7 gives 0.3, while the eleventh and twelfth slots are
            // fixed at 1 and 0.1f.
            return new CpuPlayerSkills(
                new Vector3(Rating, Rating, Rating),
                Rating,
                Rating,
                1 - Rating,
                Rating, Rating, Rating,
                Rating, Rating, Rating, 1, 0.1f, Rating);
        }
    }
}
