/*
 * Defines one computer-controlled opponent through the CpuPlayerData hooks: fixed literals go to
 * the base constructor, and each Build method adds numbered factories to the builder it receives.
 * Situation rules choose between sets of special returns, and the other methods list ordinary
 * returns, finishing returns, rally patterns, service patterns and serves. GetSkills ties almost
 * all skills to Rating, although the frustration rule here uses a constant threshold instead of a
 * skill.
 */
namespace Dalvitro.Unity.TTT.Models
{
    using UnityEngine;
    using Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
    using Scenes.Match.Controllers.CpuScripts.Patterns.Services;
    using Scenes.Match.Controllers.CpuScripts.Shots.Returns;
    using Scenes.Match.Controllers.CpuScripts.Shots.Services;
    using Scenes.Match.Models;

    public class CpuPlayerData07 : CpuPlayerData
    {
        /// <summary>
        /// All arguments are literals, so every instance is the same opponent; their meaning
        /// belongs to the base class.
        /// </summary>
        public CpuPlayerData07() : base(
            "Adriano", "Mancini", 109, 1.5f, 1.5f, 7,
            "Giacomo", "Zangla",
            "Paulo", "Argenti", "Silvio", "Barsetti", "Raoul", "Rapallino", "Vincenzo", "Lombardi", "Matteo", "Marino",
            false,
            Sex.Male
        ) { }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // The near-net factories receive 0 rather than Rating, so these returns stay the same
            // at any level.
            builder.BreakoutWhen(s => s.NearNetLow)
                .Always
                .Choose(50, new NearNetChipReturnFactory(0, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(0, Sides.Any, true));
            // This rule and the next are mirror cases for Left and Right, each offering the same
            // two returns at 10 apiece.
            builder.BreakoutWhen(s => s.UnderPressureX && s.Left)
                .Always
                .Choose(10, new TramlinesReturnFactory(this.Rating))
                .Choose(10, new NetTwatReturnFactory(this.Rating));
            builder.BreakoutWhen(s => s.UnderPressureX && s.Right)
                .Always
                .Choose(10, new TramlinesReturnFactory(this.Rating))
                .Choose(10, new NetTwatReturnFactory(this.Rating));
            // The plain lob's 4 against the overshooting lob's 1 gives it four of the five shares
            // in this rule.
            builder.BreakoutWhen(s => s.UnderPressureZ)
                .Always
                .Choose(4, new LongLobReturnFactory(overshoot: false))
                .Choose(1, new LongLobReturnFactory(overshoot: true));
            // The lambda ignores its argument and returns 0.8, so this rule never reads the
            // patience value that GetSkills sets from Rating.
            builder.BreakoutWhen(s => s.Frustrated)
                .WithProbabilityGreaterThan(a => 0.8f)
                .Choose(10, new NetTwatReturnFactory(this.Rating))
                .Choose(10, new TramlinesReturnFactory(this.Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // The only finishing return, with 0.7 and 0.3 fixed instead of following Rating.
            returns.Add(30, new BaseLineCornerReturnFactory(0.7f, topSpinPower: 0.3f));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // The cross-court pattern takes Rating and a fixed 4; of the total of 50, the
            // offensive default holds 30, three fifths.
            patterns
                .Add(30, new DefaultOffensiveReturnPatternFactory())
                .Add(20, new CrossCourtReturnPatternFactory(this.Rating, 4));
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // The four numbers sum to 85; base-line and conservative returns share 60 of them
            // equally.
            returns
                .Add(30, new BaseLineReturnFactory(this.Rating))
                .Add(30, new ConservativeReturnFactory(this.Rating, Sides.Any))
                .Add(15, new BaseLineCornerReturnFactory(this.Rating))
                .Add(10, new SideSpinReturnFactory(this.Rating, 0.15f, 0.25f));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // Only the default service pattern is added here.
            patterns
                .Add(50, new DefaultServicePatternFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // The cross-court and long straight serves carry 20 each, an even split.
            services
                .Add(20, new ForehandCrossCourtServiceFactory(0.2f, 0.5f))
                .Add(20, new LongStraightServiceFactory());
        }

        /// <summary>
        /// Beside Rating, the two ranges are literal, and complacency is 1 minus Rating, so a
        /// rating of 0.6 gives 0.4.
        /// </summary>
        protected override CpuPlayerSkills GetSkills()
        {
            // Here patience follows Rating as well, so a higher rating raises
            // this value rather than leaving it at 0.7.
            return new CpuPlayerSkills(
                acceleration: new Vector3(this.Rating, this.Rating, this.Rating),
                accuracy: this.Rating,
                aggression: this.Rating,
                complacency: 1.0f - this.Rating,
                continuation: this.Rating,
                fitness: this.Rating,
                latency: this.Rating,
                patience: this.Rating,
                speed: this.Rating,
                composure: this.Rating,
                rearRange: 1.0f,
                forwardRange: 0.1f,
                intuition: this.Rating
            );
        }
    }

}
