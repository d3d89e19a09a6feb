/*
 * Defines one CPU opponent profile by overriding the CpuPlayerData builder hooks for breakout
 * rules, killer returns, return patterns, ordinary returns, service patterns, services and skills.
 * Each hook gets a builder and chains factories, each paired with an integer weight. Many
 * factories take Rating, so those shots scale with this profile's level, while the factories given
 * literal 1, 0 or decimal arguments keep fixed settings at every level.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
    public class CpuPlayerData12 : CpuPlayerData
    {
        /// <summary>
        /// The profile's identity and numeric settings go positionally to the base constructor, so
        /// their order must match the base signature exactly.
        /// </summary>
        public CpuPlayerData12() : base("Niklas", "Halvorsen", 165, 2.5f, 2f, 12,
            "Petter", "Olsen", "Jonas", "Karlsen", "Magnus", "Hansen", "Oskar", "Johansen",
            "Jonas", "Olsen", "Matias", "Eriksen") {}

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // A high ball always gets a smash at fixed strength 1, whatever the Rating, aimed at
            // any side.
            builder
                .BreakoutWhen(s => s.High)
                .Always.Use(new SmashReturnFactory(1, Sides.Any))
                ;

            // Even split between a short chip and a deep reply, both scaled by Rating; the deep
            // reply carries light top spin.
            builder
                .BreakoutWhen(s => s.NearNetLow)
                .Always.Choose(50, new NearNetChipReturnFactory(Rating, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(Rating, Sides.Any, true, topSpinPower: 0.2f))
                ;

            // Under pressure on Z a long lob is always chosen, weighted six to one in favour of
            // the false variant.
            builder
                .BreakoutWhen(s => s.UnderPressureZ)
                .Always.Choose(6, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true))
                ;

            // This applies only when frustrated and away from the net, and is gated by Patience
            // scaled by 0.8; for example, Patience 0.75 gives 0.6.
            builder
                .BreakoutWhen(s => s.Frustrated && !s.Net)
                .WithProbabilityGreaterThan(a => a.Patience * 0.8f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating))
                ;
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // Every killer return uses a fixed 1 or 0.7 instead of Rating, so these finishing
            // shots do not weaken at lower levels. The weights total 45.
            returns
                .Add(15, new BaseLineCornerReturnFactory(1, Sides.Any))
                .Add(10, new BaseLineCornerReturnFactory(1, Sides.Any, 0.3f))
                .Add(10, new DownTheLineReturnFactory(1, 0.3f))
                .Add(10, new SideSpinReturnFactory(0.7f, 0.6f, Sides.Any))
                ;
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // No defensive default is registered here, so the offensive default holds 30 of the 57
            // total weight.
            patterns
                .Add(30, new DefaultOffensiveReturnPatternFactory())
                .Add(10, new MirrorSwitchAndKillReturnPatternFactory(0.7f, 3, 5))
                .Add(10, new ReturnToSenderSwitchAndKillReturnPatternFactory(0.7f, 3, 5))
                .Add(7, new SetupForSmashReturnPatternFactory(0.7f, 1, 3))
                ;
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // The weights sum to 120. The short and side-edge returns pass a literal 0 where the
            // others pass Rating.
            returns
                .Add(30, new RandomPlacementReturnFactory(Rating, Sides.Any))
                .Add(30, new DownTheLineReturnFactory(Rating))
                .Add(20, new SideSpinReturnFactory(Rating, 0.4f, Sides.Any))
                .Add(20, new BaseLineReturnFactory(Rating, Sides.Centre, true))
                .Add(10, new ShortReturnFactory(0, Sides.Any))
                .Add(10, new SideEdgeReturnFactory(0, Sides.Any))
                ;
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // ThirdBallAttackFactory is the only service pattern registered for this profile.
            patterns
                .Add(50, new ThirdBallAttackFactory())
                ;
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // Only the down-the-line backhand follows Rating; the other two use fixed decimal
            // pairs. With weights of 20, 20 and 10, it gets one fifth of the total.
            services
                .Add(20, new ForehandRandomStraightServiceFactory(0.3f, 0.6f))
                .Add(20, new BackhandCrossCourtServiceFactory(0.3f, 0.6f))
                .Add(10, new BackhandDownTheLineServiceFactory(Rating))
                ;
        }

        /// <summary>
        /// Most skills track Rating directly, while complacency is its complement; Rating 0.7
        /// gives complacency 0.3. Aggression and patience are fixed here instead.
        /// </summary>
        protected override CpuPlayerSkills GetSkills()
        {
            // Rating fills all three Vector3 components; rearRange 1 and forwardRange 0.1 do not
            // change with level.
            return new CpuPlayerSkills(
                new Vector3(Rating, Rating, Rating),
                accuracy: Rating,
                aggression: 0.7f,
                complacency: 1-Rating,
                continuation: Rating, 
                fitness: Rating, 
                latency: Rating,
                patience: 0.75f, 
                speed: Rating, 
                composure: Rating,
                rearRange: 1f,
                forwardRange: 0.1f,
                intuition: Rating);
        }

    }
}
