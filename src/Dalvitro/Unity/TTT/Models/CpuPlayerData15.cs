/*
 * Defines a second CPU opponent through the same CpuPlayerData hooks. It passes fixed base data
 * through the constructor, registers breakout rules that tie a situation predicate to return
 * choices, and supplies weighted lists of killer returns, return patterns, returns, service
 * patterns and services. It adds a breakout for a frustrated player away from the net. It keeps
 * one entry each for killer and plain returns and two for return patterns, and GetSkills pins
 * several skills to a constant instead of Rating.
 */
namespace Dalvitro.Unity.TTT.Models
{
    using Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
    using Scenes.Match.Controllers.CpuScripts.Patterns.Services;
    using Scenes.Match.Controllers.CpuScripts.Shots.Returns;
    using Scenes.Match.Controllers.CpuScripts.Shots.Services;
    using Scenes.Match.Models;
    using UnityEngine;

    public class CpuPlayerData15 : CpuPlayerData
    {
        /// <summary>
        /// Positional arguments, which must stay in the base constructor's parameter order.
        /// </summary>
        public CpuPlayerData15()
            :
                base(
                    "Maren",
                    "Holt",
                    247,
                    1F,
                    3.5F,
                    15,
                    "Corin",
                    "Wace",
                    "Perrin",
                    "Lusk",
                    "Alder",
                    "Strand",
                    "Bram",
                    "Kettle",
                    "Edric",
                    "Marsh",
                    "Lorne",
                    "Kettle",
                    false,
                    Sex.Female)
        {
        }

        /// <summary>
        /// Build the ReturnShot strategies (probability based) that, when starting from the specified position,
        /// should result in playing the chosen shot 
        /// </summary>
        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            builder.BreakoutWhen(s => s.High) // HIGH
                .Always.Use(new SmashReturnFactory(1f, Sides.Any));

            builder.BreakoutWhen(s => s.NearNetLow) // NEAR NET LOW
                .Always.Choose(50, new NearNetChipReturnFactory(Rating, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(Rating, Sides.Any, true, 0.2f));

            builder.BreakoutWhen(s => s.ExtremeLeft) // FAR LEFT
                .Always.Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Left))
                .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Left, Rating));

            builder.BreakoutWhen(s => s.ExtremeRight) // FAR RIGHT
                .Always.Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Right))
                .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Right, Rating));

            // Narrower than FAR LEFT, so both can match together. Here the side-spin option takes
            // 0.7f and 1.3f, and the three options share 10 each, one in three apiece.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeLeft) // UNDER PRESSURE LEFT
                .WithProbabilityGreaterThan(
                    a => a.Accuracy)
                    .Choose(10, new SideSpinReturnFactory(0.7f, 1.3f, Sides.Left))
                    .Choose(10, new TramlinesReturnFactory(Rating))
                    .Choose(10, new NetTwatReturnFactory(Rating));

            // Mirrors the left case with Sides.Right, keeping the same fixed side-spin values.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeRight) // UNDER PRESSURE RIGHT
                .WithProbabilityGreaterThan(
                    a => a.Accuracy)
                    .Choose(10, new SideSpinReturnFactory(0.7f, 1.3f, Sides.Right))
                    .Choose(10, new TramlinesReturnFactory(Rating))
                    .Choose(10, new NetTwatReturnFactory(Rating));

            // With 7 and 1, the lob built with false is chosen 7 of 8 times.
            builder.BreakoutWhen(s => s.UnderPressureZ) // UNDER PRESSURE BEHIND
                .Always.Choose(7, new LongLobReturnFactory(false))
                    .Choose(1, new LongLobReturnFactory(true));

            // Applies only when Frustrated holds and Net does not. A fixed 0.8f replaces the
            // Accuracy-based gate, and the two options then split evenly at 10 each.
            builder.BreakoutWhen(s => s.Frustrated && !s.Net)
                   .WithProbability(0.8f)
                        .Choose(10, new NetTwatReturnFactory(Rating))
                        .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // With one entry, its 30 has nothing to be weighed against, so this corner return is
            // the only killer return on offer. It passes Rating as the third argument.
            returns.Add(30, new BaseLineCornerReturnFactory(1f, Sides.Any, Rating));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // Return-to-sender is picked 50 of 60 times and the smash setup 10 of 60. Both pass
            // Rating rather than a fixed value.
            patterns
                .Add(50, new ReturnToSenderSwitchAndKillReturnPatternFactory(Rating, 3, 5))
                .Add(10, new SetupForSmashReturnPatternFactory(Rating, 1, 2));
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // A single conservative return is the only ordinary return this profile registers.
            returns.Add(30, new ConservativeReturnFactory(Rating, Sides.Any));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // Third-ball attack is chosen 50 of 70 times and fifth-ball attack 20 of 70.
            patterns.Add(50, new ThirdBallAttackFactory())
                .Add(20, new FifthBallAttackFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // Only the down-the-line service scales with Rating; the other two keep fixed 0.3f and
            // 0.6f.
            services.Add(20, new ForehandRandomStraightServiceFactory(0.3f, 0.6f))
                .Add(20, new BackhandCrossCourtServiceFactory(0.3f, 0.6f))
                .Add(10, new BackhandDownTheLineServiceFactory(Rating));
        }

        protected override CpuPlayerSkills GetSkills()
        {
            // R pins rangeZ, rangeCenterX, rangeCenterZ and one bare argument at 0.8 whatever
            // Rating is. For example, with a Rating of 0.5, rangeZ is 0.8 while rangeX and rangeY
            // are both 0.5.
            const float R = 0.8f;

            var serve = new Vector3(Rating, Rating, Rating);
            var rangeX = Rating;
            var rangeZ = R;
            var rangeY = 1f - Rating;
            var rangeCenterX = R;
            var rangeCenterY = Rating;
            var rangeCenterZ = R;
            var variance = Rating;
            
            // R fills the eighth argument position. Argument order must match the constructor's
            // parameters, not the declaration order of the locals.
            return new CpuPlayerSkills(serve, rangeX, rangeZ, rangeY, rangeCenterY,
                rangeCenterZ, Rating, R, Rating, rangeCenterX, 1f, 0.1f, variance);
        }
    }
}
