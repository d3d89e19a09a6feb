/*
 * Configures a CPU opponent profile by overriding each CpuPlayerData builder hook with weighted
 * factories and supplying a skill set. Breakouts, killer returns, services and service patterns
 * match the other profile entry for entry. The return patterns also register a defensive default
 * at weight 30, and the ordinary returns leave out the short return. Factories built from Rating
 * scale with level, while those given literal values stay fixed.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
    public class CpuPlayerData13 : CpuPlayerData
    {
        /// <summary>
        /// The arguments are positional and go straight to the base constructor, so reordering them
        /// changes which setting each value fills.
        /// </summary>
        public CpuPlayerData13() : base("Omri", "Brecher", 108, 2, 2.5f, 13,
            "Ephraim", "Segev", "Yaniv", "Brisker", "Noam", "Shkolnik", "Ariel", "Cohen", "Daniel",
            "Persky", "Omer", "Blomstein")
        {
        }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // A smash at fixed strength 1 is the only response registered for a high ball.
            builder
                .BreakoutWhen(s => s.High)
                .Always.Use(new SmashReturnFactory(1, Sides.Any))
                ;

            // Fifty-fifty between a chip and a deep light-top-spin reply, matching the near-net
            // handling of the other profile.
            builder
                .BreakoutWhen(s => s.NearNetLow)
                .Always.Choose(50, new NearNetChipReturnFactory(Rating, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(Rating, Sides.Any, true, topSpinPower: 0.2f))
                ;

            // When under pressure on Z, the lob without the true flag gets weight 6 against weight
            // 1 for the true variant.
            builder
                .BreakoutWhen(s => s.UnderPressureZ)
                .Always.Choose(6, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true))
                ;

            // Frustration alone is not enough: the ball must not be at the net, and the chance
            // gate is Patience times 0.8. Patience 0.5 would give 0.4.
            builder
                .BreakoutWhen(s => s.Frustrated && !s.Net)
                .WithProbabilityGreaterThan(a => a.Patience * 0.8f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating))
                ;
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // Strength is fixed at 1 or 0.7 rather than tied to Rating; the weights are 15, 10, 10
            // and 10.
            returns
                .Add(15, new BaseLineCornerReturnFactory(1, Sides.Any))
                .Add(10, new BaseLineCornerReturnFactory(1, Sides.Any, 0.3f))
                .Add(10, new DownTheLineReturnFactory(1, 0.3f))
                .Add(10, new SideSpinReturnFactory(0.7f, 0.6f, Sides.Any))
                ;
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // The defensive and offensive defaults carry equal weight here, 30 each out of 87, so
            // neither style dominates the pattern choice.
            patterns
                .Add(30, new DefaultDefensiveReturnPatternFactory())
                .Add(30, new DefaultOffensiveReturnPatternFactory())
                .Add(10, new MirrorSwitchAndKillReturnPatternFactory(0.7f, 3, 5))
                .Add(10, new ReturnToSenderSwitchAndKillReturnPatternFactory(0.7f, 3, 5))
                .Add(7, new SetupForSmashReturnPatternFactory(0.7f, 1, 3))
                ;
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // There is no short return in this list. The side-edge factory passes a literal 0
            // instead of Rating, and the weights total 110.
            returns
                .Add(30, new RandomPlacementReturnFactory(Rating, Sides.Any))
                .Add(30, new DownTheLineReturnFactory(Rating))
                .Add(20, new SideSpinReturnFactory(Rating, 0.4f, Sides.Any))
                .Add(20, new BaseLineReturnFactory(Rating, Sides.Centre, true))
                .Add(10, new SideEdgeReturnFactory(0, Sides.Any))
                ;
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // ThirdBallAttackFactory is the sole service pattern, so its weight of 50 has no other
            // entry to compete with.
            patterns
                .Add(50, new ThirdBallAttackFactory())
                ;
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // The first two services take fixed decimal arguments; only the weight-10 backhand
            // down the line scales with Rating.
            services
                .Add(20, new ForehandRandomStraightServiceFactory(0.3f, 0.6f))
                .Add(20, new BackhandCrossCourtServiceFactory(0.3f, 0.6f))
                .Add(10, new BackhandDownTheLineServiceFactory(Rating))
                ;
        }

        /// <summary>
        /// Unlike the other profile, aggression and patience also follow Rating, so this opponent
        /// scales fully with its level; only rearRange and forwardRange stay fixed.
        /// </summary>
        protected override CpuPlayerSkills GetSkills()
        {
            // Complacency is computed as 1 - Rating, so Rating 0.4 gives complacency 0.6. Every
            // other value except the two ranges is Rating itself.
            return new CpuPlayerSkills(
                new Vector3(Rating, Rating, Rating),
                accuracy: Rating,
                aggression: Rating,
                complacency: 1 - Rating,
                continuation: Rating,
                fitness: Rating,
                latency: Rating,
                patience: Rating,
                speed: Rating,
                composure: Rating,
                rearRange: 1f,
                forwardRange: 0.1f,
                intuition: Rating);
        }
    }
}
