/*
 * Defines one fixed CPU opponent by overriding the hooks of CpuPlayerData. The constructor hands
 * the base class only literal values. Each Build method registers weighted factories on the
 * builder object it receives, covering breakouts, killer returns, return patterns, plain returns,
 * service patterns and services. Many of these factories take the inherited Rating, so that one
 * value scales much of the character while the literal numbers stay put. GetSkills then assembles
 * the skill set from Rating plus constants.
 */
using Dalvitro.Unity.TTT.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
    public class CpuPlayerData22 : CpuPlayerData
    {
        /// <summary>
        /// Takes no parameters and passes only literals to the base constructor, so every instance
        /// gets the same strings, numbers, flag and Sex.Male.
        /// </summary>
        public CpuPlayerData22
        (
        )
        : base
        (
            "Vasileios",
            "Petridis",
            86,
            3.5f,
            2.5f,
            22,
            "Christos",
            "Papadakis",
            "Dimitris",
            "Vlahos",
            "Michalis",
            "Stavros",
            "Nikolaos",
            "Ioannidis",
            "Spyros",
            "Katsaros",
            "Aniketos",
            "Simonides",
            false,
            Sex.Male
        )
        {
            
        }

        /// <summary>
        /// Registers nine rules in the order written. Each rule pairs a predicate on the state
        /// argument with a gate (Always, a fixed probability, or a comparison against Accuracy) and
        /// one or more weighted factory choices.
        /// </summary>
        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // The smash receives 1f rather than Rating, so this rule does not change when Rating
            // changes.
            builder.BreakoutWhen(s => s.High).Always
                .Use(new SmashReturnFactory(1f, Sides.Any));
            
            builder.BreakoutWhen(s => s.NearNetLow).Always
                .Choose(50, new NearNetChipReturnFactory(Rating, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(Rating, Sides.Any, true, 0.2f));
            
            // Under sideways pressure at the left extreme, this rule is gated by
            // WithProbabilityGreaterThan over Accuracy rather than Always. Its three choices share
            // weight 10, and only the side-spin choice is pinned to the left.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeLeft)
                .WithProbabilityGreaterThan(a => a.Accuracy)
                .Choose(10, new SideSpinReturnFactory(1f,2f, side: Sides.Left))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));
            
            // This rule mirrors the previous one with Sides.Right, so an edit to either one
            // normally needs the same edit to the other.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeRight)
                .WithProbabilityGreaterThan(a => a.Accuracy)
                .Choose(10, new SideSpinReturnFactory(1f,2f, side: Sides.Right))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            // Weights 8 and 1 give the plain long lob eight times the weight of the variant
            // constructed with true.
            builder.BreakoutWhen(s => s.UnderPressureZ).Always
                .Choose(8, new LongLobReturnFactory())
                .Choose(1, new LongLobReturnFactory(true));
            
            // The side-spin choice carries weight 15 against 10 for the corner return, and both
            // are fixed to the left. The next rule is its right-hand mirror.
            builder.BreakoutWhen(s => s.ExtremeLeft).Always
                .Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Left))
                .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Left, Rating));
            
            builder.BreakoutWhen(s => s.ExtremeRight).Always
                .Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Right))
                .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Right, Rating));
            
            // The predicate tests Right, but the corner factory is built with Sides.Any and fixed
            // values 1f and 0.7f, so nothing in this rule depends on Rating.
            builder.BreakoutWhen(s => s.Right)
                .WithProbability(0.7f)
                .Choose(10, new BaseLineCornerReturnFactory(1f, Sides.Any, 0.7f));
            
            // Excludes any state where Net is set, and passes through a fixed 0.4 gate.
            builder.BreakoutWhen(s => s.Frustrated && !s.Net)
                .WithProbability(0.4f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // Adds three killer returns with equal weight 10, each taking Rating as its first
            // argument.
            returns.Add(10, new StunReturnFactory(Rating, 0.15f, 0.3f))
                .Add(10, new BaseLineCornerReturnFactory(Rating, Sides.Any, Rating))
                .Add(10, new DownTheLineReturnFactory(Rating, Rating));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // Both patterns carry weight 10; only the second one is given Rating and the integers
            // 2 and 4.
            patterns
                .Add(10, new DefaultDefensiveReturnPatternFactory())
                .Add(10, new ReturnToSenderSwitchAndKillReturnPatternFactory(Rating, 2, 4));
        }
        
        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // The weights sum to 85. The two-argument SideSpinReturnFactory used here sets no
            // side, unlike the side-fixed calls in BuildBreakouts.
            returns
                .Add(20, new DownTheLineReturnFactory(Rating))
                .Add(20, new BaseLineReturnFactory(Rating, Sides.Any))
                .Add(20, new SideEdgeReturnFactory(Rating, Sides.Any))
                .Add(15, new ShortReturnFactory(Rating, Sides.Any))
                .Add(10, new SideSpinReturnFactory(Rating, Rating));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // The third-ball and fifth-ball attack patterns carry equal weight 50.
            patterns
                .Add(50, new ThirdBallAttackFactory())
                .Add(50, new FifthBallAttackFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // The eight weights sum to 144. The two entries built with 1f, 1f carry weight 2 each,
            // and ForehandCrossCourt is the only service whose first argument is Rating.
            services
                .Add(35, new BackhandCrossCourtSliceServiceFactory(0.4f, 0.8f))
                .Add(30, new ForehandSideSliceServiceFactory(0.4f, 0.8f))
                .Add(20, new ForehandVariedServiceFactory(0.6f, 0.8f))
                .Add(20, new BackhandDownTheLineServiceFactory(0.5f, 0.9f))
                .Add(20, new BackhandCrossCourtServiceFactory(0.6f, 1f))
                .Add(15, new ForehandCrossCourtServiceFactory(Rating, 1f))
                .Add(2, new ForehandSideSliceServiceFactory(1f, 1f))
                .Add(2, new BackhandDownTheLineServiceFactory(1f, 1f));
        }

        /// <summary>
        /// Most skills scale with Rating; accuracy, fitness, rearRange, forwardRange and intuition
        /// are fixed, so changing Rating leaves them as they are.
        /// </summary>
        protected override CpuPlayerSkills GetSkills()
        {
            // All three acceleration axes use the same Rating value.
            var stabilities = new Vector3(Rating, Rating, Rating);
            const float footballing = 1f;

            // Named arguments bind each value to its parameter regardless of position. Among the
            // fixed values, fitness at 0.625 and forwardRange at 0.1 are the only ones below 1.
            return new CpuPlayerSkills(
                acceleration: stabilities, 
                accuracy: footballing, 
                aggression: Rating,
                complacency: Rating, 
                continuation: Rating, 
                fitness: 0.625f,
                latency: Rating, 
                patience: Rating, 
                speed: Rating, 
                composure: Rating,
                rearRange: 1f,
                forwardRange: 0.1f,
                intuition: 1f
            );
        }
    }
}
