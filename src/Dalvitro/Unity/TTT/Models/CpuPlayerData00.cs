/*
 * Configures one computer opponent as a CpuPlayerData subclass. The constructor passes the base a
 * fixed set of strings, numbers, a flag and a Sex value. Each Build override registers shot or
 * pattern factories on the builder it receives, and each factory is paired with a number.
 * GetSkills packs the inherited Rating and a few constants into a CpuPlayerSkills. Factories that
 * take Rating read it when their Build method runs.
 */
namespace Dalvitro.Unity.TTT.Models
{
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using UnityEngine;

    public class CpuPlayerData00 : CpuPlayerData
    {

        public CpuPlayerData00()
            : base(
            "Gabby",
            "Thompson",
            40,
            0.5f,
            0.5f,
            0,
            "Jayden",
            "Candy",
            "Matt",
            "Williams",
            "Lance",
            "Labelle",
            "Gill",
            "Gagne",
            "Rayan",
            "Reilly",
            "Brian",
            "Martin",
            false,
            Sex.Female)
        {

        }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // Both near-net options take 0 as their first argument rather than Rating, unlike the
            // pressure and frustration breakouts below.
            builder.BreakoutWhen(s => s.NearNetLow)
                .Always.Choose(50, new NearNetChipReturnFactory(0, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(0, Sides.Any, true));
            // The left and right pressure cases register the same two factories with equal numbers
            // (10 and 10). The side only decides whether the breakout matches, not which shots are
            // offered.
            builder.BreakoutWhen(s => s.UnderPressureX && s.Left)
                .Always.Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));
            builder.BreakoutWhen(s => s.UnderPressureX && s.Right)
                .Always.Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));
            // The two lob factories differ only in their boolean argument. They are passed 4 and
            // 1, so the false variant gets four times the number of the true one.
            builder.BreakoutWhen(s => s.UnderPressureZ)
                .Always.Choose(4, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true));
            // This breakout is gated by WithProbabilityGreaterThan rather than Always. Its lambda
            // ignores its argument, so the threshold is the constant 0.8 on every evaluation. It
            // offers the same two factories as the pressure cases, in reverse order.
            builder.BreakoutWhen(s => s.Frustrated)
                .WithProbabilityGreaterThan(a => 0.8f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            returns.Add(30, new BaseLineCornerReturnFactory(0.3f, Sides.Any, 0.3f));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            patterns.Add(1, new DefaultOffensiveReturnPatternFactory());
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            returns.Add(30, new ConservativeReturnFactory(Rating, Sides.Any));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            patterns.Add(50, new DefaultServicePatternFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            services.Add(1, new LongStraightServiceFactory());
        }

        protected override CpuPlayerSkills GetSkills()
        {
            // Zero fills all three Vector3 components and the ninth argument, so those skill slots
            // stay 0 whatever Rating is. Every other slot is Rating or a literal (1, 1f, 0.1f).
            int _ = 0;
            return new CpuPlayerSkills(
                new Vector3(_, _, _),
                Rating,
                Rating,
                1,
                Rating,
                Rating,
                Rating,
                Rating,
                _,
                Rating,
                1f,
                0.1f,
                Rating
            );
        }
    }
}
