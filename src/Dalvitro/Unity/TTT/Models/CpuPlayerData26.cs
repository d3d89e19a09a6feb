/*
 * Sets up a CPU opponent through the same builder hooks and mostly the same factories as
 * CpuPlayerData25. The differences are in the breakout gates, an extra return pattern, a richer
 * set of plain returns, and one fixed skill value. Each hook registers weighted factories, and
 * most factories take the inherited Rating so their quality follows it. A breakout combines a
 * condition on the rally state s, a gate, and a single or weighted factory choice.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
    public class CpuPlayerData26 : CpuPlayerData
    {
        /// <summary>
        /// Fixed identity and stat arguments are passed to the base constructor unchanged.
        /// </summary>
        public CpuPlayerData26() : base("Artyom", "Vasilyev", 181, 3.5f, 3.5f, 26, "Oleg", "Volkov", "Maxim", "Morozov", "Sergei", "Ivanov", "Ivan", "Smirnov", "Dmitry", "Andrejev", "Alexey", "Pavlov", false, Sex.Male)
        {
        }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // The smash uses a fixed 1f and ignores Rating.
            builder.BreakoutWhen(s => s.High).Always.Use(new SmashReturnFactory(1f));

            builder.BreakoutWhen(s => s.NearNetLow).Always
                .Choose(50, new NearNetChipReturnFactory(Rating))
                .Choose(50, new BaseLineReturnFactory(Rating, topSpinPower: 0.2f));

            // This gate uses a fixed 0.6 where CpuPlayerData25 reads Accuracy. The right-side
            // block below mirrors it with Sides.Right.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeLeft).WithProbability(0.6f)
                .Choose(10, new SideSpinReturnFactory(1.0f, 1.0f, Sides.Left))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeRight).WithProbability(0.6f)
                .Choose(10, new SideSpinReturnFactory(1.0f, 1.0f, Sides.Right))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            // Weights of 7 and 1 leave the true lob variant 1 of 8 total weight.
            builder.BreakoutWhen(s => s.UnderPressureZ).Always
                .Choose(7, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true));

            // A ball can be ExtremeLeft and UnderPressureX at once, so both the earlier
            // registration and this one can apply to it. The corner return outweighs the sidespin
            // 20 to 10.
            builder.BreakoutWhen(s => s.ExtremeLeft).Always
                .Choose(20, new BaseLineCornerReturnFactory(Rating, Sides.Left, Rating))
                .Choose(10, new SideSpinReturnFactory(Rating, 0.3f, Sides.Left));
            builder.BreakoutWhen(s => s.ExtremeRight).Always
                .Choose(20, new BaseLineCornerReturnFactory(Rating, Sides.Right, Rating))
                .Choose(10, new SideSpinReturnFactory(Rating, 0.3f, Sides.Right));

            // The 0.3 gate is lower than the 0.5 that CpuPlayerData25 uses for the same Edge
            // setup.
            builder.BreakoutWhen(s => s.Edge).WithProbability(0.3f).Use(new CrossCourtDriveSetupReturnFactory(1f));

            // Frustration breakouts are excluded when s.Net holds, and pass the gate at 0.2.
            builder.BreakoutWhen(s => s.Frustrated && !s.Net).WithProbability(0.2f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // Both killer returns fix the first argument at 1.0 and pass Rating last.
            returns
                .Add(10, new BaseLineCornerReturnFactory(1.0f, Sides.Any, Rating))
                .Add(10, new DownTheLineReturnFactory(1.0f, Rating));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // The mirror and same-side switch patterns tie at 60, each six times the smash setup's
            // 10. The same-side pattern takes no Rating.
            patterns
                .Add(60, new MirrorSwitchAndKillReturnPatternFactory(Rating, 4, 6))
                .Add(60, new SameSideSwitchAndKillReturnPatternFactory(4, 6))
                .Add(10, new SetupForSmashReturnPatternFactory(Rating, 1, 2));
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // Four returns with total weight 50: sidespin and return-to-sender take 15 each, and
            // side-edge and baseline take 10 each. The baseline entry uses less topspin (0.1) than
            // the NearNetLow breakout's 0.2.
            returns
                .Add(15, new SideSpinReturnFactory(Rating, 0.5f, 0.8f))
                .Add(15, new ReturnToSenderReturnFactory(Rating, Rating))
                .Add(10, new SideEdgeReturnFactory(Rating))
                .Add(10, new BaseLineReturnFactory(Rating, topSpinPower: 0.1f));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // The two service patterns are weighted equally.
            patterns
                .Add(50, new ThirdBallAttackFactory())
                .Add(50, new FifthBallAttackFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // The weights total 144, the same list as CpuPlayerData25. The two weight-2 entries
            // repeat earlier service types with both values at 1.0.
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

        protected override CpuPlayerSkills GetSkills()
        {
            // 1.0 - Rating makes this skill weaker as Rating grows, e.g. 0.6 gives 0.4. The fixed
            // 0.875 is the only value that differs from CpuPlayerData25's 0.75; forwardRange stays
            // fixed at 0.1.
            return new CpuPlayerSkills(new Vector3(Rating, Rating, Rating), Rating, Rating, 1.0f - Rating, Rating, 0.875f, Rating, Rating, Rating, Rating, forwardRange: 0.1f, intuition: Rating);
        }
    }
}
