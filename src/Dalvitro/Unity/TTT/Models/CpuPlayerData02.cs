/*
 * Configures a third computer opponent. It keeps the same breakouts, killer return and patterns as
 * the other two classes but passes different constructor values. It also offers three regular
 * returns, two of them side-spin, and two services instead of one. GetSkills uses Rating for the
 * slots the other classes fill with zero, so every non-literal skill value follows Rating.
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

    public class CpuPlayerData02 : CpuPlayerData
    {

        /// <summary>
        /// The third to sixth arguments are 246, 1f, 0.5f and 2, against 40/60, 0.5f, 0.5f/1f and
        /// 0/1 in the other opponents.
        /// </summary>
        public CpuPlayerData02()
            : base(
            "Arlo",
            "Kirk",
            246,
            1f,
            0.5f,
            2,
            "Joe",
            "Campbell",
            "Lewis",
            "Reith",
            "Duncan",
            "Wilson",
            "Sean",
            "Moore",
            "Robbie",
            "Findlay",
            "John",
            "Lewis",
            false,
            Sex.Male)
        {

        }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // As in the other opponents, the near-net options take 0 rather than Rating, so they
            // do not scale with this opponent's Rating.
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
            // SideSpinReturnFactory is called two ways: with two floats (0.1f, 0.25f) and with one
            // float (0.45f). The numbers 20, 10 and 10 total 40, so the first side-spin entry
            // holds half of that total.
            returns
                .Add(20, new SideSpinReturnFactory(Rating, 0.1f, 0.25f, Sides.Any))
                .Add(10, new SideSpinReturnFactory(Rating, 0.45f, Sides.Any))
                .Add(10, new ConservativeReturnFactory(Rating, Sides.Any))
                ;
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            patterns.Add(50, new DefaultServicePatternFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // Two services are registered with equal numbers, 20 and 20. The slice factory takes
            // 0.2f and 0.5f, while the straight service takes no arguments.
            services
                .Add(20, new ForehandSideSliceServiceFactory(0.2f, 0.5f))
                .Add(20, new LongStraightServiceFactory())
                ;
        }

        protected override CpuPlayerSkills GetSkills()
        {
            // The local is Rating here instead of 0, so the Vector3 becomes (Rating, Rating,
            // Rating) and the ninth argument is Rating too. For example, with Rating 0.7 every
            // slot except the literals 1, 1f and 0.1f would be 0.7.
            float _ = Rating;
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
