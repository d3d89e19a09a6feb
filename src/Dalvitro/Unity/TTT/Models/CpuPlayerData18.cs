/*
 * Configures one computer opponent profile by passing fixed literals to the base constructor and
 * overriding builder hooks that register weighted shot choices. Breakout rules are keyed on
 * conditions of the incoming situation, and separate lists hold killer returns, return patterns,
 * ordinary returns, service patterns and services. GetSkills returns a skill set mostly derived
 * from Rating. Most shot factories take Rating as a power or top-spin argument, so this one value
 * scales much of the profile.
 */
namespace Dalvitro.Unity.TTT.Models
{
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;

    public class CpuPlayerData18 : CpuPlayerData
    {
        /// <summary>
        /// Every value is a literal, so each instance of this type describes the same profile; the
        /// strings, numbers, flag and Sex value are passed to the base constructor unchanged.
        /// </summary>
        public CpuPlayerData18()
            : base(
                "Lachlan",
                "Taylor",
                14,
                3f,
                2f,
                18,
                "Liam", "Walker",
                "Ben", "Martin",
                "Cooper", "Kelly",
                "Nial", "Connaught",
                "Noah", "Nguyen",
                "Eltator", "Ryan",
                false,
                Sex.Male)
        {
        }

        /// <summary>
        /// Registers eight condition rules. The two UnderPressureX rules differ only in the side
        /// they test and share the same shots and gate, as do the ExtremeLeft and ExtremeRight
        /// rules.
        /// </summary>
        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // Choose weights are relative inside each rule: 50 and 50 give an even split, and 6
            // against 1 makes the overshooting lob come up about one time in seven.
            builder
                .BreakoutWhen(s => s.High).Always.Use(new SmashReturnFactory(1f));
            // Of the two NearNetLow options, only the baseline shot passes offensive: true, with
            // its top spin tied to Rating.
            builder
                .BreakoutWhen(s => s.NearNetLow)
                    .Always
                        .Choose(
                            50,
                            new NearNetChipReturnFactory(Rating))
                        .Choose(
                            50,
                            new BaseLineReturnFactory(Rating, Sides.Any, offensive: true, topSpinPower: Rating));
            // This rule is gated by WithProbability(0.4f) instead of Always. Its two shots tie at
            // 10 each, so once the gate passes, each is chosen about half the time.
            builder
                .BreakoutWhen(s => s.UnderPressureX && s.Left)
                    .WithProbability(0.4f)
                        .Choose(10, new TramlinesReturnFactory(Rating))
                        .Choose(10, new NetTwatReturnFactory(Rating));
            // This is the right-side mirror of the previous rule, so an edit made to one should be
            // matched in the other to keep the profile symmetric.
            builder
                .BreakoutWhen(s => s.UnderPressureX && s.Right)
                    .WithProbability(0.4f)
                        .Choose(10, new TramlinesReturnFactory(Rating))
                        .Choose(10, new NetTwatReturnFactory(Rating));
            // Both options build a LongLobReturnFactory and differ only in the overshoot flag.
            builder
                .BreakoutWhen(s => s.UnderPressureZ)
                    .Always
                        .Choose(6, new LongLobReturnFactory())
                        .Choose(1, new LongLobReturnFactory(overshoot: true));
            // The weights 40 against 10 favour the corner shot four to one, about 80 percent. The
            // side-spin option passes Rating for both of its first two arguments.
            builder
                .BreakoutWhen(s => s.ExtremeLeft)
                    .Always
                        .Choose(40, new BaseLineCornerReturnFactory(Rating, Sides.Left, topSpinPower: Rating))
                        .Choose(10, new SideSpinReturnFactory(Rating, Rating, Sides.Left));
            // This is the right-side mirror of the ExtremeLeft rule, with the same 80 to 20 split.
            builder
                .BreakoutWhen(s => s.ExtremeRight)
                    .Always
                        .Choose(40, new BaseLineCornerReturnFactory(Rating, Sides.Right, topSpinPower: Rating))
                        .Choose(10, new SideSpinReturnFactory(Rating, Rating, Sides.Right));
            // The !s.Net term keeps this rule from applying while Net holds. It reuses the two
            // pressure-rule shots in swapped order behind a lower 0.3 gate.
            builder
                .BreakoutWhen(s => s.Frustrated && !s.Net)
                    .WithProbability(0.3f)
                        .Choose(10, new NetTwatReturnFactory(Rating))
                        .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // Three entries at weight 10 give each a third. ReturnToSender uses fixed 0.8 values
            // where the other two follow Rating.
            returns
                .Add(10, new BaseLineCornerReturnFactory(Rating, Sides.Any, topSpinPower: Rating))
                .Add(10, new ReturnToSenderReturnFactory(0.8f, topSpinPower: 0.8f))
                .Add(10, new DownTheLineReturnFactory(Rating, topSpinPower: Rating));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // The weights total 75, so the defensive pattern takes about 47 percent, the offensive
            // one about 27 percent and each switch-and-kill pattern about 13 percent. Both
            // switch-and-kill patterns pass 3 and 5, once by name and once by position.
            patterns
                .Add(35, new DefaultDefensiveReturnPatternFactory())
                .Add(20, new DefaultOffensiveReturnPatternFactory())
                .Add(10, new MirrorSwitchAndKillReturnPatternFactory(Rating, minShots: 3, maxShots: 5))
                .Add(10, new SameSideSwitchAndKillReturnPatternFactory(3, 5));
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // The weights total 100, so each one reads directly as a percentage, with down the
            // line at 30 percent.
            returns
                .Add(30, new DownTheLineReturnFactory(Rating))
                .Add(20, new RandomPlacementReturnFactory(Rating))
                .Add(20, new BaseLineReturnFactory(Rating, side: Sides.Any, offensive: true))
                .Add(20, new SideEdgeReturnFactory(Rating, side: Sides.Any, offensive: true))
                .Add(10, new SideSpinReturnFactory(Rating, Rating, side: Sides.Any));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // The two attack patterns share an even split.
            patterns
                .Add(50, new ThirdBallAttackFactory())
                .Add(50, new FifthBallAttackFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // The weights total 144. ForehandSideSlice appears twice with different arguments for
            // a combined 32, and the two weight-2 entries passing 1f, 1f each come up about 1.4
            // percent of the time.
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
        /// Complacency is 1 - Rating/2, so it drops more slowly than Rating rises. A Rating of 0.6
        /// gives 0.7, and a Rating of 1 still leaves 0.5.
        /// </summary>
        protected override CpuPlayerSkills GetSkills()
        {
            // accuracy and rearRange are fixed at 1 here instead of following Rating.
            return new CpuPlayerSkills(
                acceleration: new UnityEngine.Vector3(Rating, Rating, Rating),
                accuracy: 1,
                aggression: Rating,
                complacency: 1 - (Rating/2),
                continuation: Rating,
                fitness: 0.5F,
                latency: Rating,
                patience: Rating,
                speed: Rating,
                composure: Rating,
                rearRange: 1,
                forwardRange: 0.1f,
                intuition: Rating);
        }
    }
}
