/*
 * Defines another fixed CPU opponent through the same overridden base hooks. It registers more
 * returns, patterns and services than CpuPlayerData16 and pins several values to constants where
 * the other character uses Rating. The constructor passes its values to the base class, and every
 * Build method only adds factories to the builder it is given.
 */
using UnityEngine;

using Dalvitro.Unity.TTT.Scenes.Match.Models;

using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;

namespace Dalvitro.Unity.TTT.Models
{
    public class CpuPlayerData17 : CpuPlayerData
    {
        public CpuPlayerData17() : base("Lars", "Bengtsson", 212, 2f, 3f, 17, "Sixten", "Andersson", "Gustaf", "Lindberg", "William", "Larsson", "Elias", "Olsson", "Hugo", "Lindberg", "Liam", "Hansson", false, Sex.Male) { }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            builder.BreakoutWhen(s => s.High).Always
                .Use(new SmashReturnFactory(1));

            // Matches the sixteenth character's net rule except that the baseline factory's last
            // argument is Rating instead of 0.2f.
            builder.BreakoutWhen(s => s.NearNetLow).Always
                .Choose(50, new NearNetChipReturnFactory(Rating, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(Rating, Sides.Any, true, Rating));

            // The pressure rules here test Left and Right rather than ExtremeLeft and
            // ExtremeRight, behind a fixed 0.4 gate; both sides list the same two factories
            // because neither factory takes a Sides value.
            builder.BreakoutWhen(s => s.UnderPressureX && s.Left).WithProbability(0.4f)
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            builder.BreakoutWhen(s => s.UnderPressureX && s.Right).WithProbability(0.4f)
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            // With 8 against 1, the lob without the flag holds 8 of the 9 total.
            builder.BreakoutWhen(s => s.UnderPressureZ).Always
                .Choose(8, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true));

            // Corner placement leads side spin 20 to 10, the reverse of the sixteenth character,
            // whose 15 to 10 favours side spin.
            builder.BreakoutWhen(s => s.ExtremeLeft).Always
                .Choose(20, new BaseLineCornerReturnFactory(Rating, Sides.Left, Rating))
                .Choose(10, new SideSpinReturnFactory(Rating, Rating, Sides.Left));

            builder.BreakoutWhen(s => s.ExtremeRight).Always
                .Choose(20, new BaseLineCornerReturnFactory(Rating, Sides.Right, Rating))
                .Choose(10, new SideSpinReturnFactory(Rating, Rating, Sides.Right));

            // The gate threshold is Patience scaled by 0.8, so a Patience of 0.5 gives 0.4 and a
            // Patience of 1 gives 0.8.
            builder.BreakoutWhen(s => s.Frustrated && !s.Net)
                .WithProbabilityGreaterThan(a => a.Patience * 0.8f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // All three killer returns carry 10 and take Rating as their first argument.
            returns.Add(10, new BaseLineCornerReturnFactory(Rating, Sides.Any, Rating));
            returns.Add(10, new DownTheLineReturnFactory(Rating, Rating));
            returns.Add(10, new SideSpinReturnFactory(Rating, 1, Sides.Any));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            patterns.Add(30, new DefaultOffensiveReturnPatternFactory());
            patterns.Add(20, new DefaultDefensiveReturnPatternFactory());
            // Both switch-and-kill patterns take Rating plus the pair 3 and 5, one more than the
            // sixteenth character's 2 and 4, and they drop its trailing Rating.
            patterns.Add(10, new MirrorSwitchAndKillReturnPatternFactory(Rating, 3, 5));
            patterns.Add(10, new ReturnToSenderSwitchAndKillReturnPatternFactory(Rating, 3, 5));
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // Six regular returns total 120: two entries at 30, two at 20 and two at 10.
            returns.Add(30, new RandomPlacementReturnFactory(Rating, Sides.Any));
            returns.Add(30, new DownTheLineReturnFactory(Rating));
            returns.Add(20, new SideSpinReturnFactory(Rating, 0.8f, Sides.Any));
            returns.Add(20, new BaseLineReturnFactory(Rating, Sides.Any, true));
            returns.Add(10, new ShortReturnFactory(Rating, Sides.Any));
            returns.Add(10, new SideEdgeReturnFactory(Rating, Sides.Any, true));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // No default service pattern is registered here, unlike in the sixteenth character;
            // the third-ball and fifth-ball patterns carry 50 each.
            patterns.Add(50, new ThirdBallAttackFactory());
            patterns.Add(50, new FifthBallAttackFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // The eight entries total 144; two factory types appear twice, first with their main
            // arguments and again at 2 with both arguments fixed at 1.
            services
                .Add(35, new BackhandCrossCourtSliceServiceFactory(0.4f, 0.8f))
                .Add(30, new ForehandSideSliceServiceFactory(0.4f, 0.8f))
                .Add(20, new ForehandVariedServiceFactory(0.6f, 0.8f))
                .Add(20, new BackhandDownTheLineServiceFactory(0.5f, 0.9f))
                .Add(20, new BackhandCrossCourtServiceFactory(0.6f, 1))
                .Add(15, new ForehandCrossCourtServiceFactory(Rating, 1f))
                .Add(2, new ForehandSideSliceServiceFactory(1, 1))
                .Add(2, new BackhandDownTheLineServiceFactory(1, 1));
        }

        protected override CpuPlayerSkills GetSkills()
        {
            // Compared with the sixteenth character, the second, fourth and thirteenth slots are
            // fixed at 1 instead of coming from Rating, and the sixth slot is fixed at 0.7f.
            return new CpuPlayerSkills(
                new Vector3(Rating, Rating, Rating),
                1,
                Rating,
                1,
                Rating, 0.7f, Rating,
                Rating, Rating, Rating, 1, 0.1f, 1);
        }
    }
}
