/*
 * Defines one CPU opponent by overriding the CpuPlayerData build hooks. The constructor hands
 * fixed base data to the parent. Each Build method registers shot or pattern factories with a
 * builder, each factory paired with a number. Breakouts tie a situation predicate to a set of
 * return choices, while the other builders take plain weighted lists. GetSkills derives almost
 * every skill value straight from Rating.
 */
namespace Dalvitro.Unity.TTT.Models
{
    using Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
    using Scenes.Match.Controllers.CpuScripts.Patterns.Services;
    using Scenes.Match.Controllers.CpuScripts.Shots.Returns;
    using Scenes.Match.Controllers.CpuScripts.Shots.Services;
    using Scenes.Match.Models;
    using UnityEngine;

    public class CpuPlayerData14 : CpuPlayerData
    {
        /// <summary>
        /// Arguments are positional, so they must stay in the base constructor's parameter order.
        /// </summary>
        public CpuPlayerData14()
            :
                base(
                    "Calder",
                    "Voss",
                    197,
                    1F,
                    3F,
                    14,
                    "Orrin",
                    "Pell",
                    "Tobin",
                    "Ash",
                    "Marek",
                    "Quill",
                    "Dace",
                    "Fenn",
                    "Rowan",
                    "Birch",
                    "Silas",
                    "Crane",
                    false,
                    Sex.Male)
        {
        }

        /// <summary>
        /// Build the ReturnShot strategies (probability based) that, when starting from the specified position,
        /// should result in playing the chosen shot 
        /// </summary>
        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // A high ball maps to a single smash factory, so Use takes no number because there is
            // nothing to weigh it against.
            builder.BreakoutWhen(s => s.High) // HIGH
                .Always.Use(new SmashReturnFactory(1f, Sides.Any));

            // Equal numbers (50 and 50) split near-net low balls evenly between a chip and a
            // baseline return, under the probability-based choice described in the summary.
            builder.BreakoutWhen(s => s.NearNetLow) // NEAR NET LOW
                .Always.Choose(50, new NearNetChipReturnFactory(Rating, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(Rating, Sides.Any, true, 0.2f));

            // With 25 in total, side spin is picked 15 of 25 times (60%) and the corner return 10
            // of 25 (40%).
            builder.BreakoutWhen(s => s.ExtremeLeft) // FAR LEFT
                .Always.Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Left))
                .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Left, Rating));
                
            builder.BreakoutWhen(s => s.ExtremeRight) // FAR RIGHT
                .Always.Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Right))
                .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Right, Rating));

            // This predicate is narrower than FAR LEFT, so both can hold at once. Instead of
            // Always, it is gated by a check on the Accuracy value, and its three options carry 10
            // each, one in three apiece. The side-spin factory here takes fixed 0.7f and 2.8f
            // rather than Rating.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeLeft) // UNDER PRESSURE LEFT
                .WithProbabilityGreaterThan(
                    a => a.Accuracy)
                .Choose(10, new SideSpinReturnFactory(0.7f, 2.8f, Sides.Left))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            // Mirrors the left case with Sides.Right, so the two blocks need to be tuned together.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeRight) // UNDER PRESSURE RIGHT
                .WithProbabilityGreaterThan(
                    a => a.Accuracy)
                .Choose(10, new SideSpinReturnFactory(0.7f, 2.8f, Sides.Right))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            // With 7 and 1, the lob built with false is chosen 7 of 8 times and the one built with
            // true 1 of 8.
            builder.BreakoutWhen(s => s.UnderPressureZ) // UNDER PRESSURE BEHIND
                .Always.Choose(7, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // The numbers total 45: the corner return with a null third argument takes 15 of 45
            // and the rest take 10 each. None of these entries depends on Rating.
            returns.Add(15, new BaseLineCornerReturnFactory(1f, Sides.Any, null))
                .Add(10, new BaseLineCornerReturnFactory(1f, Sides.Any, 0.3f))
                .Add(10, new DownTheLineReturnFactory(1f, 0.3f))
                .Add(10, new SideSpinReturnFactory(0.7f, 0.6f, Sides.Any));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // The two default patterns take 60 of the 87 total. The last three use a fixed 0.7f
            // plus integer pairs.
            patterns.Add(30, new DefaultDefensiveReturnPatternFactory())
                .Add(30, new DefaultOffensiveReturnPatternFactory())
                .Add(10, new MirrorSwitchAndKillReturnPatternFactory(0.7f, 3, 5, null))
                .Add(10, new ReturnToSenderSwitchAndKillReturnPatternFactory(0.7f, 3, 5))
                .Add(7, new SetupForSmashReturnPatternFactory(0.7f, 1, 3));
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // The numbers add to 110, so random placement and down-the-line each get 30/110, about
            // 27%. The side-edge entry is the only one passing 0f rather than Rating.
            returns.Add(30, new RandomPlacementReturnFactory(Rating, Sides.Any))
            .Add(30, new DownTheLineReturnFactory(Rating, null))
            .Add(20, new SideSpinReturnFactory(Rating, 0.4f, Sides.Any))
            .Add(20, new BaseLineReturnFactory(Rating, Sides.Centre, true, null))
            .Add(10, new SideEdgeReturnFactory(0f, Sides.Any, true, null));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // Third-ball attack is chosen 50 of 70 times and fifth-ball attack 20 of 70.
            patterns.Add(50, new ThirdBallAttackFactory())
                .Add(20, new FifthBallAttackFactory());
        }

        
        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // Only the down-the-line service scales with Rating; the other two use fixed 0.3f and
            // 0.6f and together take 40 of 50.
            services.Add(20, new ForehandRandomStraightServiceFactory(0.3f, 0.6f))
                .Add(20, new BackhandCrossCourtServiceFactory(0.3f, 0.6f))
                .Add(10, new BackhandDownTheLineServiceFactory(Rating));
        }

        protected override CpuPlayerSkills GetSkills()
        {
            // Every skill except rangeY tracks Rating directly. rangeY is its complement, so a
            // Rating of 0.7 gives 0.3.
            var serve = new Vector3(Rating, Rating, Rating);
            var rangeX = Rating;
            var rangeZ = Rating;
            var rangeY = 1f - Rating;
            var rangeCenterX = Rating;
            var rangeCenterY = Rating;
            var rangeCenterZ = Rating;
            var variance = Rating;

            // Arguments follow the constructor's parameter order, not the declaration order above:
            // rangeZ comes before rangeY, and rangeCenterX comes after three bare Rating values.
            // Reordering the locals changes nothing, but reordering the arguments does.
            return new CpuPlayerSkills(serve, rangeX, rangeZ, rangeY, rangeCenterY, rangeCenterZ, Rating, Rating, Rating, rangeCenterX, 1f, 0.1f, variance);
        }
    }
}
