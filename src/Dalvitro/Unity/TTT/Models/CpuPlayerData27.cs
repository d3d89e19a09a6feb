/*
 * Defines one fixed CPU opponent by overriding the builder hooks of CpuPlayerData, each of which
 * registers factories with numeric weights on the builder it receives. Breakouts pair a predicate
 * on the match situation with either a single factory or several weighted choices, gated by
 * Always, a fixed probability or a threshold computed from the player's attributes. The remaining
 * hooks fill the killer-return, return-pattern, return, service-pattern and service lists in the
 * same weighted form, and GetSkills returns a skills object built from constants and the inherited
 * Rating.
 */
namespace Dalvitro.Unity.TTT.Models
{
	using UnityEngine;
	using Scenes.Match.Models;
	using Scenes.Match.Controllers.CpuScripts.Shots.Returns;
    using Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
	using Scenes.Match.Controllers.CpuScripts.Shots.Services;
    using Scenes.Match.Controllers.CpuScripts.Patterns.Services;

	public class CpuPlayerData27 : CpuPlayerData
    {
        /// <summary>
        /// Every value handed to the base constructor is a literal, so each instance of this class
        /// is configured identically.
        /// </summary>
        public CpuPlayerData27()
            : base("Lukas", "Schulz", 83, 3.0f, 4.0f, 27, "Florian", "Meyer", "Fabian", "Schmidt", "Jonas", "Muller", "Hans", "Weber", "Lutz", "Vonnegut", "Felix", "Kraemer", false, Models.Sex.Male)
        {
        }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            builder
                .BreakoutWhen(s => s.High)
                    .Always.Use(new SmashReturnFactory(1.0f, Sides.Any));
            // Every situation that satisfies this rule also satisfies the broader Baseline rule
            // below, which is registered after it.
            builder
                .BreakoutWhen(s => s.Baseline && s.Left)
                    .Always
                    .Choose(60, new BaseLineCornerReturnFactory(1.0f, Sides.Any, (float?)1.0f))
                    .Choose(10, new StunReturnFactory(1.0f, 0.3f, 0.6f, Sides.Any, (float?)0.25f));
            builder
                .BreakoutWhen(s => s.Baseline)
                    .Always
                    .Choose(50, new StunReturnFactory(1.0f, 0.0f, 0.2f, Sides.Any, (float?)0.3f))
                    .Choose(10, new BaseLineCornerReturnFactory(1.0f, Sides.Any, (float?)0.8f));
            builder
                .BreakoutWhen(s => s.NearNetLow)
                    .Always
                    .Choose(50, new NearNetChipReturnFactory(Rating, Sides.Any))
                    .Choose(50, new BaseLineReturnFactory(Rating, Sides.Any, true, (float?)Rating));
            // This rule and the ExtremeRight rule mirror each other. Here the two corner factories
            // get Sides.Right with weight 15 and Sides.Left with weight 10, and the side-spin
            // choice gets Sides.Left.
            builder
                .BreakoutWhen(s => s.ExtremeLeft)
                    .Always
                    .Choose(15, new BaseLineCornerReturnFactory(Rating, Sides.Right, (float?)1.0f))
                    .Choose(15, new SideSpinReturnFactory(0.7f, 1.0f, Sides.Left))
                    .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Left, (float?)1.0f));
            builder
                .BreakoutWhen(s => s.ExtremeRight)
                    .Always
                    .Choose(15, new BaseLineCornerReturnFactory(Rating, Sides.Left, (float?)1.0f))
                    .Choose(15, new SideSpinReturnFactory(0.7f, 1.0f, Sides.Right))
                    .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Right, (float?)1.0f));
            // The threshold is computed from the attribute value a each time. For example, an
            // Accuracy of 0.5 gives a threshold of 0.45, and an Accuracy of 1.0 gives 0.9.
            builder
                .BreakoutWhen(s => s.UnderPressureX && s.Left)
                    .WithProbabilityGreaterThan(a => a.Accuracy * 0.9f)
                    .Choose(10, new SideSpinReturnFactory(0.7f, 2.8f, Sides.Left))
                    .Choose(10, new TramlinesReturnFactory(Rating))
                    .Choose(10, new NetTwatReturnFactory(Rating));
            builder
                .BreakoutWhen(s => s.UnderPressureX && s.Right)
                    .WithProbabilityGreaterThan(a => a.Accuracy * 0.9f)
                    .Choose(10, new SideSpinReturnFactory(0.7f, 2.8f, Sides.Right))
                    .Choose(10, new TramlinesReturnFactory(Rating))
                    .Choose(10, new NetTwatReturnFactory(Rating));
            // The two choices differ only in the boolean passed to the factory, which is false for
            // weight 9 and true for weight 1.
            builder
                .BreakoutWhen(s => s.UnderPressureZ)
                    .Always
                    .Choose(9, new LongLobReturnFactory(false))
                    .Choose(1, new LongLobReturnFactory(true));
            // This is the only breakout gated by a fixed probability rather than by Always or a
            // value computed from the attributes.
            builder
                .BreakoutWhen(s => s.Edge)
                    .WithProbability(0.3f)
                    .Use(new CrossCourtDriveSetupReturnFactory(1.0f));
            // The threshold scales with Patience. For example, a Patience of 0.5 gives a threshold
            // of 0.4.
            builder
                .BreakoutWhen(s => s.Frustrated)
                    .WithProbabilityGreaterThan(a => a.Patience * 0.8f)
                    .Choose(10, new NetTwatReturnFactory(Rating))
                    .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // The first two entries use the same factory type and differ only in the last
            // argument, which is null for weight 15 and Rating for weight 10.
            returns
                .Add(15, new BaseLineCornerReturnFactory(Rating, Sides.Any, null))
                .Add(10, new BaseLineCornerReturnFactory(Rating, Sides.Any, Rating))
                .Add(10, new DownTheLineReturnFactory(Rating, Rating));
        }
        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            patterns
                .Add(20, new DefaultOffensiveReturnPatternFactory());
        }
        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // The first three entries carry 100 of the 110 total weight; the two entries with
            // weight 10 are the only ones built with Rating.
            returns
                .Add(40, new SideEdgeReturnFactory(1.0f, Sides.Any, true, null))
                .Add(30, new ShortReturnFactory(0.3f, Sides.Any))
                .Add(30, new SideSpinReturnFactory(0.3f, 1.0f, Sides.Any))
                .Add(10, new DownTheLineReturnFactory(Rating, 1.0f))
                .Add(10, new BaseLineReturnFactory(Rating, Sides.Any, true, 1.0f));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // The two pattern factories receive equal weights of 50.
            patterns
                .Add(50, new ThirdBallAttackFactory())
                .Add(50, new FifthBallAttackFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            services
                .Add(30, new ForehandSideSliceServiceFactory(1.0f))
                .Add(20, new BackhandDownTheLineServiceFactory(1.0f))
                .Add(15, new ForehandCrossCourtSliceServiceFactory(1.0f))
                .Add(2, new ForehandSideSliceServiceFactory(1.0f));
        }

        protected override CpuPlayerSkills GetSkills()
        {
            // Seven of the thirteen arguments are the inherited Rating, and the rest are fixed
            // constants, so changing Rating shifts most of these skill values together.
            return new CpuPlayerSkills(
                new Vector3(0.4f, 0.4f, 0.4f),
                1.0f,
                Rating,
                0.7f,
                Rating,
                Rating,
                Rating,
                1.0f,
                0.4f,
                0.3f,
                1.0f,
                0.1f,
                Rating
            );
        }
    }
}
