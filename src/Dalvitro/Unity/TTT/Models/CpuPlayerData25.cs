/*
 * Sets up one CPU opponent by overriding the base class's builder hooks with fixed, weighted
 * choices of return and service factories. Breakouts pair a condition on the rally state s with a
 * gate (Always or a probability) and then a single factory via Use or a weighted pick via Choose.
 * Most factories and skills take the inherited Rating, so shot quality moves with that one value.
 * The other hooks add weighted lists of killer returns, return patterns, plain returns, service
 * patterns and services.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
    public class CpuPlayerData25 : CpuPlayerData
    {
        /// <summary>
        /// The base receives fixed identity and stat arguments; none of them come from Rating.
        /// </summary>
        public CpuPlayerData25() : base("Mikkel", "Kristensen", 61, 3.5f, 3.0f, 25, "Anders", "Knudsen", "Jeppe", "Larsen", "Hagen", "Jensen", "Victor", "Nielsen", "Noah", "Hansen", "Magnus", "Pedersen", false, Sex.Male)
        {
        }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // The smash uses a fixed 1f, not Rating, so it does not change with Rating.
            builder.BreakoutWhen(s => s.High).Always.Use(new SmashReturnFactory(1f));

            // Equal weights of 50 split the pick evenly between a chip and a light-topspin
            // baseline return.
            builder.BreakoutWhen(s => s.NearNetLow).Always
                .Choose(50, new NearNetChipReturnFactory(Rating))
                .Choose(50, new BaseLineReturnFactory(Rating, topSpinPower: 0.2f));

            // Unlike the fixed probabilities used elsewhere, this gate is read from the Accuracy
            // attribute. The left and right blocks mirror each other through Sides.Left and
            // Sides.Right.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeLeft).WithProbabilityGreaterThan(a => a.Accuracy)
                .Choose(10, new SideSpinReturnFactory(1.0f, 1.0f, Sides.Left))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeRight).WithProbabilityGreaterThan(a => a.Accuracy)
                .Choose(10, new SideSpinReturnFactory(1.0f, 1.0f, Sides.Right))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            // The weights 7 and 1 give the true lob variant 1 of the 8 total weight.
            builder.BreakoutWhen(s => s.UnderPressureZ).Always
                .Choose(7, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true));

            // ExtremeLeft also appears in the earlier UnderPressureX condition, so a left-extreme
            // ball can meet both registrations. The corner return carries twice the sidespin's
            // weight, 20 against 10.
            builder.BreakoutWhen(s => s.ExtremeLeft).Always
                .Choose(20, new BaseLineCornerReturnFactory(Rating, Sides.Left, Rating))
                .Choose(10, new SideSpinReturnFactory(Rating, 0.3f, Sides.Left));
            builder.BreakoutWhen(s => s.ExtremeRight).Always
                .Choose(20, new BaseLineCornerReturnFactory(Rating, Sides.Right, Rating))
                .Choose(10, new SideSpinReturnFactory(Rating, 0.3f, Sides.Right));

            // Half of the Edge balls are gated through to the cross-court setup.
            builder.BreakoutWhen(s => s.Edge).WithProbability(0.5f).Use(new CrossCourtDriveSetupReturnFactory(1f));

            // The !s.Net term keeps this frustration breakout from applying when s.Net is true.
            builder.BreakoutWhen(s => s.Frustrated && !s.Net).WithProbability(0.2f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // Both killer returns pass a fixed 1.0 as their first argument and Rating as their
            // last.
            returns
                .Add(10, new BaseLineCornerReturnFactory(1.0f, Sides.Any, Rating))
                .Add(10, new DownTheLineReturnFactory(1.0f, Rating));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // The mirror pattern's weight of 60 against 10 makes it six times as likely as the
            // smash setup.
            patterns
                .Add(60, new MirrorSwitchAndKillReturnPatternFactory(Rating, 4, 6))
                .Add(10, new SetupForSmashReturnPatternFactory(Rating, 1, 2));
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // This override adds only one plain return, so every draw from the returns it adds
            // gives random placement.
            returns.Add(10, new RandomPlacementReturnFactory(Rating));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // The third-ball and fifth-ball attacks carry equal weight.
            patterns
                .Add(50, new ThirdBallAttackFactory())
                .Add(50, new FifthBallAttackFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // The weights total 144. Forehand side slice and backhand down-the-line each appear
            // twice: once with mid-range values, and once with 1.0, 1.0 at weight 2. Only the
            // forehand cross-court entry uses Rating.
            services
                .Add(35, new BackhandCrossCourtSliceServiceFactory(0.6f, 0.9f))
                .Add(30, new ForehandSideSliceServiceFactory(0.4f, 0.8f))
                .Add(20, new ForehandVariedServiceFactory(0.6f, 0.8f))
                .Add(20, new BackhandDownTheLineServiceFactory(0.5f, 0.9f))
                .Add(20, new BackhandCrossCourtServiceFactory(0.6f, 1.0f))
                .Add(15, new ForehandCrossCourtServiceFactory(Rating, 1.0f))
                .Add(2, new ForehandSideSliceServiceFactory(1.0f, 1.0f))
                .Add(2, new BackhandDownTheLineServiceFactory(1.0f, 1.0f));
        }

        /// <summary>
        /// Every skill except three takes Rating directly, including all three axes of the Vector3.
        /// </summary>
        protected override CpuPlayerSkills GetSkills()
        {
            // One skill is 1.0 - Rating, so it falls as Rating rises: a Rating of 0.7 gives 0.3.
            // The forward range is fixed at 0.1 whatever the Rating.
            return new CpuPlayerSkills(new Vector3(Rating, Rating, Rating), Rating, Rating, 1.0f - Rating, Rating, 0.75f, Rating, Rating, Rating, Rating, forwardRange: 0.1f, intuition: Rating);
        }
    }
}
