/*
 * Sets up a computer opponent profile using the same base constructor and builder hooks as the
 * other profile, but with different weights and shots. Its breakouts lean on side spin, and its
 * pressure rules are gated by WithProbabilityGreaterThan with a lambda reading Accuracy instead of
 * by a fixed probability. Killer returns use fixed first arguments, while ordinary returns,
 * services and most skills still follow Rating.
 */
namespace Dalvitro.Unity.TTT.Models
{
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;

    public class CpuPlayerData19 : CpuPlayerData
    {
        /// <summary>
        /// Every value is a literal, so each instance of this type describes the same profile; the
        /// strings, numbers, flag and Sex value go to the base constructor unchanged.
        /// </summary>
        public CpuPlayerData19()
            : base(
                "Amberley",
                "Coeur",
                76,
                3f,
                2.5f,
                19,
                "Pascal", "Couble",
                "Piere", "Riche",
                "Philippe", "Dubois",
                "Bertrand", "Mercier",
                "Christophe", "Roux",
                "Hugo", "Leroy",
                false,
                Sex.Female)
        {
        }

        /// <summary>
        /// Registers eight condition rules. The left and right variants of the pressure and
        /// extreme-position rules mirror each other and should be kept in step.
        /// </summary>
        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            builder
                .BreakoutWhen(s => s.High).Always.Use(new SmashReturnFactory(1f));
            // The baseline option uses a fixed top spin of 0.2 instead of Rating, so this shot
            // does not scale with Rating.
            builder
                .BreakoutWhen(s => s.NearNetLow)
                    .Always
                        .Choose(
                            50,
                            new NearNetChipReturnFactory(Rating))
                        .Choose(
                            50,
                            new BaseLineReturnFactory(Rating, Sides.Any, offensive: true, topSpinPower: 0.2f));
            // This rule needs both UnderPressureX and ExtremeLeft, and its gate comes from a
            // lambda on Accuracy rather than a constant. Three options at 10 each give a third
            // apiece, and the side-spin shot passes fixed 1 and 2 instead of Rating.
            builder
                .BreakoutWhen(s => s.UnderPressureX && s.ExtremeLeft)
                    .WithProbabilityGreaterThan(a => a.Accuracy)
                        .Choose(10, new SideSpinReturnFactory(1f, 2f, Sides.Left))
                        .Choose(10, new TramlinesReturnFactory(Rating))
                        .Choose(10, new NetTwatReturnFactory(Rating));
            // This is the right-side mirror of the previous rule, with the same gate and weights.
            builder
                .BreakoutWhen(s => s.UnderPressureX && s.ExtremeRight)
                    .WithProbabilityGreaterThan(a => a.Accuracy)
                        .Choose(10, new SideSpinReturnFactory(1f, 2f, Sides.Right))
                        .Choose(10, new TramlinesReturnFactory(Rating))
                        .Choose(10, new NetTwatReturnFactory(Rating));
            // The weights 7 against 1 make the overshooting lob come up about one time in eight,
            // or 12.5 percent.
            builder
                .BreakoutWhen(s => s.UnderPressureZ)
                    .Always
                        .Choose(7, new LongLobReturnFactory())
                        .Choose(1, new LongLobReturnFactory(overshoot: true));
            // The weights 15 against 10 give side spin 60 percent and the corner shot 40 percent.
            builder
                .BreakoutWhen(s => s.ExtremeLeft)
                    .Always
                        .Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Left))
                        .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Left, topSpinPower: Rating));
            // This is the right-side mirror of the ExtremeLeft rule, with the same 60 to 40 split.
            builder
                .BreakoutWhen(s => s.ExtremeRight)
                    .Always
                        .Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Right))
                        .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Right, topSpinPower: Rating));
            // The !s.Net term keeps this rule from applying while Net holds, and the 0.4 gate
            // applies before the even pick between the two shots.
            builder
                .BreakoutWhen(s => s.Frustrated && !s.Net)
                        .WithProbability(0.4f)
                            .Choose(10, new NetTwatReturnFactory(Rating))
                            .Choose(10, new TramlinesReturnFactory(Rating));
        }

        /// <summary>
        /// Every killer shot uses a fixed 1 as its first argument, so only top spin follows Rating.
        /// Side spin carries 30 of the 50 weight, which is 60 percent.
        /// </summary>
        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // Here SideSpinReturnFactory gets three numbers and no Sides value, unlike its
            // breakout uses, which name a side.
            returns
                .Add(30, new SideSpinReturnFactory(1f, 1, 1.5f))
                .Add(10, new DownTheLineReturnFactory(1f, topSpinPower: Rating))
                .Add(10, new BaseLineCornerReturnFactory(1f, Sides.Any, topSpinPower: Rating));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // The weights total 70, giving the offensive pattern about 43 percent, SameSide about
            // 29 percent, and Mirror and SetupForSmash about 14 percent each. Both switch-and-kill
            // patterns pass 2 and 4.
            patterns
                .Add(30, new DefaultOffensiveReturnPatternFactory())
                .Add(20, new SameSideSwitchAndKillReturnPatternFactory(2, 4))
                .Add(10, new MirrorSwitchAndKillReturnPatternFactory(Rating, 2, 4, topSpinPower: Rating))
                .Add(10, new SetupForSmashReturnPatternFactory(Rating, 1, 2));
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // The weights total 110, so side spin takes about 45 percent and each of the other two
            // about 27 percent. The side-spin entry passes fixed 0.5 and 0.8 after Rating.
            returns
                .Add(50, new SideSpinReturnFactory(Rating, 0.5f, 0.8f, Sides.Any))
                .Add(30, new BaseLineCornerReturnFactory(Rating, Sides.Any, topSpinPower: Rating))
                .Add(30, new DownTheLineReturnFactory(Rating, topSpinPower: Rating));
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
            // The weights total 55, so each weight-15 service comes up about 27 percent of the
            // time and the random straight one about 18 percent. BackhandDownTheLine takes only
            // Rating.
            services
                .Add(15, new BackhandCrossCourtServiceFactory(0.5f, 0.8f))
                .Add(15, new BackhandDownTheLineServiceFactory(Rating))
                .Add(15, new ForehandCrossCourtServiceFactory(0.5f, 0.8f))
                .Add(10, new ForehandRandomStraightServiceFactory(0.5f, 0.8f));
        }

        /// <summary>
        /// Complacency is 1 - Rating, so a Rating of 0.7 gives 0.3 and a Rating of 1 gives 0.
        /// Unlike the other profile, accuracy follows Rating.
        /// </summary>
        protected override CpuPlayerSkills GetSkills()
        {
            // Fitness, rearRange and forwardRange are fixed at 0.625, 1 and 0.1. Complacency is
            // derived from Rating, and every other field passes Rating straight through.
            return new CpuPlayerSkills(
                acceleration: new UnityEngine.Vector3(Rating, Rating, Rating),
                accuracy: Rating,
                aggression: Rating,
                complacency: 1 - Rating,
                continuation: Rating,
                fitness: 0.625F,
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
