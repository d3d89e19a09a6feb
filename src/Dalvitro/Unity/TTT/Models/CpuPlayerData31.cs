/*
 * Defines one fixed CPU opponent by overriding build hooks of the base class. Each hook receives a
 * builder and registers weighted shot or pattern factories, and GetSkills packs movement and
 * shot-strength values into a CpuPlayerSkills. Most factories are given the inherited Rating, so
 * the same character's shots follow that value.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
    public class CpuPlayerData31 : CpuPlayerData
    {
        /// <summary>
        /// All identity and tuning values go to the base constructor by position, so their order
        /// must match its parameter list; this class does not use them anywhere else.
        /// </summary>
        public CpuPlayerData31() : base("Jianjun", "Kao", 46, 4f, 4f, 31, "Li", "Yang", "Zhou", "Chen", "Yong", "Sun", "Jun", "Wang", "Yi", "Cheung", "Lei", "Zhang", true, Sex.Male) { }
        /// <summary>
        /// A single serve-return entry with weight 1, so it is the only option registered in this
        /// builder.
        /// </summary>
        protected override void BuildBasicServeReturns(CharacterBuilder.BasicServeReturnBuilder returns) { returns.Add(1, new BasicServeAttackReturnFactory(Rating, 4f)); }
        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // Each breakout pairs a condition on the state s with a trigger (Always, a fixed
            // probability, or one derived from an attribute of a) and one or more weighted
            // factories. The two UnderPressureX rules are registered before the plain ExtremeLeft
            // and ExtremeRight rules that test the same side.
            builder.BreakoutWhen(s => s.High).Always.Use(new SmashReturnFactory(1.2f)); // High - smash
            // Choose weights are relative and need not total 100: here they sum to 50 + 50 + 30 =
            // 130.
            builder.BreakoutWhen(s => s.NearNetLow).Always.Choose(50, new BaseLineCornerReturnFactory(0.5f)).Choose(50, new ShortGameReturnPatternFactory(Rating, 3, 5)).Choose(30, new NearNetChipReturnFactory(1f, Sides.Any)); // Near net, low - chop or other
            builder.BreakoutWhen(s => s.Net).WithProbability(.2f).Use(new ShortGameReturnPatternFactory(Rating, 3, 6));
            // The threshold scales with the attribute: with an Accuracy of 0.5, the value passed
            // to the comparison is 0.5 * 0.9 = 0.45.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeLeft).WithProbabilityGreaterThan(a => a.Accuracy * 0.9f).Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Left, 1.2f)).Choose(10, new SideSpinReturnFactory(0.7f, 2.8f, Sides.Left)).Choose(10, new TramlinesReturnFactory(Rating)).Choose(10, new NetTwatReturnFactory(Rating));// Far from baseline, left side - use angle
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeRight).WithProbabilityGreaterThan(a => a.Accuracy * 0.9f).Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Right, 1.2f)).Choose(10, new SideSpinReturnFactory(0.7f, 2.8f, Sides.Right)).Choose(10, new TramlinesReturnFactory(Rating)).Choose(10, new NetTwatReturnFactory(Rating));// Far from baseline, right side - use angle
            builder.BreakoutWhen(s => s.ExtremeLeft).Always.Choose(15, new BaseLineCornerReturnFactory(Rating, Sides.Left, 1.3f)).Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Right, 1.6f)).Choose(5, new SideSpinReturnFactory(1f, 1f, Sides.Left)); // Extreme left - safety or variety
            builder.BreakoutWhen(s => s.ExtremeRight).Always.Choose(15, new BaseLineCornerReturnFactory(Rating, Sides.Right, 1.3f)).Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Left, 1.6f)).Choose(5, new SideSpinReturnFactory(1f, 1f, Sides.Right)); // Extreme right - safety or variety
            // The lob factory built with true is picked with weight 1 out of 10.
            builder.BreakoutWhen(s => s.UnderPressureZ).WithProbabilityGreaterThan(a => a.Accuracy * 0.7f).Choose(9, new LongLobReturnFactory()).Choose(1, new LongLobReturnFactory(true)); // Close to net - lob
            builder.BreakoutWhen(s=>s.Frustrated).WithProbabilityGreaterThan(a=>a.Patience*0.9f).Choose(10,new NetTwatReturnFactory(Rating)).Choose(10, new TramlinesReturnFactory(Rating)); // Frustrated - wide or net twat

        }
        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // The same three shot families appear at factors 1.4, 1.7 and 2, with weights falling
            // as the factor rises; the weights total 105.
            returns
                .Add(30, new BaseLineCornerReturnFactory(Rating, Sides.Any, 1.4f))
                .Add(20, new SideEdgeReturnFactory(Rating, Sides.Any, true, 1.4f))
                .Add(15, new DownTheLineReturnFactory(Rating, 1.4f))
                .Add(10, new BaseLineCornerReturnFactory(Rating, Sides.Any, 1.7f))
                .Add(10, new DownTheLineReturnFactory(Rating, 1.7f))
                .Add(10, new SideEdgeReturnFactory(Rating, Sides.Any, true, 1.7f))
                .Add(5, new BaseLineCornerReturnFactory(Rating, Sides.Any, 2f))
                .Add(5, new DownTheLineReturnFactory(Rating, 2f))
                ;
        }
        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            patterns
                .Add(20, new SameSideSwitchAndKillReturnPatternFactory(3, 6))
                .Add(20, new MirrorSwitchAndKillReturnPatternFactory(Rating, 3, 7, 1f))
                .Add(10, new ReturnToSenderSwitchAndKillReturnPatternFactory(Rating, 2, 5))
                .Add(10, new ShortGameReturnPatternFactory(Rating, 3, 6))
                ;
        }
        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // Most entries use factor 1.1; the only one below 1 is the 0.7 down-the-line shot,
            // with weight 5 out of a total of 95.
            returns
                .Add(30, new SideSpinReturnFactory(Rating, 1f, 1f, Sides.Any))
                .Add(20, new BaseLineReturnFactory(Rating, Sides.Any, true, 1.1f))
                .Add(20, new SideEdgeReturnFactory(Rating, Sides.Any, true, 1.1f))
                .Add(20, new DownTheLineReturnFactory(Rating, 1.1f))
                .Add(5, new DownTheLineReturnFactory(Rating, 0.7f))
                ;
        }
        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            patterns
                .Add(50, new ThirdBallAttackFactory())
                .Add(30, new FifthBallAttackFactory())
                ;
        }
        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // Weights total 144, and the three entries weighted 40 together hold 120 of them.
            services
                .Add(40, new BackhandCrossCourtSliceServiceFactory(0.4f, 1f))
                .Add(40, new ForehandVariedServiceFactory(0.4f, 1f))
                .Add(40, new BackhandDownTheLineServiceFactory(0f, 1f))
                .Add(10, new ForehandSideSliceServiceFactory(0.4f, 1f))
                .Add(7, new BackhandCrossCourtServiceFactory(0.4f, 1f))
                .Add(7, new ForehandCrossCourtServiceFactory(0.4f, 1f));
        }
        protected override CpuPlayerSkills GetSkills()
        {
            var scale = new Vector3(2f, 2f, 2f);
            var mobility = Rating;
            var reflexes = Rating;
            var prediction = 0.05f;

            var groundstrokePower = Rating;
            var volleyPower = Rating;
            var smashPower = Rating;
            var slicePower = Rating;

            var recoveryTime = 0.6f;
            // Arguments are positional and not in the order the locals are declared: volley and
            // smash power come before groundstroke power, and the bare Rating, Rating, 100f and
            // 1.5f fill slots whose meaning is set by the CpuPlayerSkills constructor.
            return new CpuPlayerSkills(scale, mobility, reflexes, prediction, volleyPower, smashPower, Rating, Rating, 100f, groundstrokePower, 1.5f, recoveryTime, slicePower);
        }
    }
}
