/*
 * Configures a second computer opponent with the same breakouts, killer return, return and service
 * patterns, service and skills as CpuPlayerData00. It differs from that class in the strings and
 * numbers passed to the base constructor and in registering two regular returns instead of one.
 * The Build overrides and GetSkills work as in that class: factories are paired with numbers on
 * the supplied builders, and Rating feeds most skill slots.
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

    public class CpuPlayerData01 : CpuPlayerData
    {

        /// <summary>
        /// The third to sixth arguments here are 60, 0.5f, 1f and 1, against 40, 0.5f, 0.5f and 0
        /// for the first opponent. How the base uses them is decided there.
        /// </summary>
        public CpuPlayerData01()
            : base(
            "Filip",
            "Kopecky",
            60,
            0.5f,
            1f,
            1,
            "Sasha",
            "Papanek",
            "Dominik",
            "Burianek",
            "Josef",
            "Stefek",
            "Stanislav",
            "Kucera",
            "Karel",
            "Nemec",
            "Jakub",
            "Svoboda",
            false,
            Sex.Male)
        {

        }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // This is the only breakout here that uses 0 instead of Rating for its factories'
            // first argument.
            builder.BreakoutWhen(s => s.NearNetLow)
                .Always.Choose(50, new NearNetChipReturnFactory(0, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(0, Sides.Any, true));
            builder.BreakoutWhen(s => s.UnderPressureX && s.Left)
                .Always.Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));
            builder.BreakoutWhen(s => s.UnderPressureX && s.Right)
                .Always.Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));
            builder.BreakoutWhen(s => s.UnderPressureZ)
                .Always.Choose(4, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true));
            // The Always pressure breakouts above apply whenever their condition holds. This one
            // adds a probability check with a fixed 0.8 threshold, because the lambda ignores its
            // input.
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
            // The two regular returns get equal numbers (30 and 30). BaseLineReturnFactory
            // receives Rating here, whereas the near-net breakout builds the same factory with 0.
            returns
                .Add(30, new ConservativeReturnFactory(Rating, Sides.Any))
                .Add(30, new BaseLineReturnFactory(Rating, Sides.Any, true));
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
            // Because the local is 0, the Vector3 is (0, 0, 0) and the ninth argument is 0,
            // independent of Rating.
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
