/*
 * Configures one CPU opponent by overriding the CpuPlayerData build hooks. The constructor passes
 * fixed identity and tuning values to the base. Each Build method registers numbered return,
 * pattern, service or breakout factories on the builder it is given. Many of these factories, and
 * the whole skill set, take the inherited Rating, so much of this profile's play follows that one
 * value. Each breakout rule pairs a condition on the match state with a gate and then one or more
 * factory choices.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
    public class CpuPlayerData30 : CpuPlayerData
    {
        /// <summary>
        /// Hands fixed strings, numbers, a flag and a Sex value to the base constructor; the body
        /// adds nothing.
        /// </summary>
        public CpuPlayerData30() : base("Soo-jin", "Yoon", 118, 4.0f, 3.5f, 30, "Han", "Lim", "Lee", "Jeong", "Ken", "Kwak", "Ji-hoon", "Jeong", "Jin-ho", "Cha", "Min-ho", "Park", true, Sex.Female)
        {
        }

        protected override void BuildBasicServeReturns(CharacterBuilder.BasicServeReturnBuilder returns)
        {
            // Only one entry is registered here, so any selection the builder makes among basic
            // serve returns has a single candidate.
            returns.Add(1, new BasicServeAttackReturnFactory(Rating, 2.6f));
        }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // Use takes one factory rather than a Choose list, so this rule has exactly one
            // outcome when it fires.
            builder.BreakoutWhen(s => s.High)
                .Always
                .Use(new SmashReturnFactory(1f, Sides.Any));

            // The Choose values here total 130, and two of them are 50 each, so the
            // baseline-corner and short-game options are entered equally.
            builder.BreakoutWhen(s => s.NearNetLow)
                .Always
                .Choose(50, new BaseLineCornerReturnFactory(0.5f, Sides.Any))
                .Choose(50, new ShortGameReturnPatternFactory(Rating, 3, 5))
                .Choose(30, new NearNetChipReturnFactory(1f, Sides.Any));

            // Same short-game arguments as the last return pattern, while the NearNetLow rule
            // above uses 3 and 5.
            builder.BreakoutWhen(s => s.Net)
                .WithProbability(0.2f)
                .Use(new ShortGameReturnPatternFactory(Rating, 3, 6));

            builder.BreakoutWhen(s => s.ExtremeLeft)
                .Always
                .Choose(15, new BaseLineCornerReturnFactory(Rating, Sides.Right, 1.0f))
                .Choose(15, new SideSpinReturnFactory(0.7f, 1.0f, Sides.Left))
                .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Left, 1.0f));

            // Mirrors the ExtremeLeft rule with every Sides value swapped.
            builder.BreakoutWhen(s => s.ExtremeRight)
                .Always
                .Choose(15, new BaseLineCornerReturnFactory(Rating, Sides.Left, 1.0f))
                .Choose(15, new SideSpinReturnFactory(0.7f, 1.0f, Sides.Right))
                .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Right, 1.0f));

            // Any state matching this condition also matches the plain ExtremeLeft rule above, so
            // what happens then depends on how the builder resolves overlapping rules.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeLeft)
                .WithProbability(0.4f)
                .Choose(10, new SideSpinReturnFactory(0.7f, 1.8f, Sides.Left))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeRight)
                .WithProbability(0.4f)
                .Choose(10, new SideSpinReturnFactory(0.7f, 1.8f, Sides.Right))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            // The same lob factory appears twice with its flag off and on, and the off variant
            // carries 7 of the 8 total.
            builder.BreakoutWhen(s => s.UnderPressureZ)
                .Always
                .Choose(7, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true));

            builder.BreakoutWhen(s => s.Frustrated)
                .WithProbabilityGreaterThan(a => a.Patience*0.9f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // Every killer return ends with 0.7f, while the matching ordinary returns below end
            // with 0.4f.
            returns.Add(30, new BaseLineCornerReturnFactory(Rating, Sides.Any, 0.7f))
                .Add(20, new SideEdgeReturnFactory(Rating, Sides.Any, true, 0.7f))
                .Add(15, new DownTheLineReturnFactory(Rating, 0.7f));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            patterns.Add(20, new SameSideSwitchAndKillReturnPatternFactory(3, 4))
                .Add(20, new MirrorSwitchAndKillReturnPatternFactory(Rating, 3, 7, 0.3f))
                .Add(10, new ReturnToSenderSwitchAndKillReturnPatternFactory(Rating, 2, 4))
                .Add(10, new ShortGameReturnPatternFactory(Rating, 3, 6));
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            returns.Add(30, new SideSpinReturnFactory(Rating, 0.6f, 0.8f, Sides.Any))
                .Add(20, new BaseLineReturnFactory(Rating, Sides.Any, true, 0.4f))
                .Add(20, new SideEdgeReturnFactory(Rating, Sides.Any, true, 0.4f))
                .Add(20, new DownTheLineReturnFactory(Rating, 0.4f));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            patterns.Add(50, new ThirdBallAttackFactory())
                .Add(30, new FifthBallAttackFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // Six services total 170. The down-the-line service is the only one whose first
            // argument is 0f instead of 0.4f.
            services.Add(40, new BackhandCrossCourtSliceServiceFactory(0.4f, 1f))
                .Add(35, new ForehandVariedServiceFactory(0.4f, 1f))
                .Add(30, new BackhandDownTheLineServiceFactory(0f, 1f))
                .Add(25, new ForehandSideSliceServiceFactory(0.4f, 1f))
                .Add(20, new BackhandCrossCourtServiceFactory(0.4f, 1f))
                .Add(20, new ForehandCrossCourtServiceFactory(0.4f, 1f));
        }

        protected override CpuPlayerSkills GetSkills()
        {
            // Rating fills the vector and seven of the twelve scalar arguments; the other five
            // scalars are fixed and do not change with Rating.
            return new CpuPlayerSkills(
                new Vector3(Rating, Rating, Rating),
                Rating,
                Rating,
                0.25f,
                Rating,
                0.875f,
                Rating,
                0.8f,
                Rating,
                Rating,
                1.0f,
                0.1f,
                Rating
            );
        }
    }
}
