/*
 * Describes one computer-controlled opponent by overriding the hooks of CpuPlayerData. The
 * constructor hands fixed literal values to the base. Each Build method fills the builder it
 * receives with pairs of a number and a shot or pattern factory. Breakouts join a predicate on the
 * situation with a set of returns, and the other lists hold ordinary returns, finishing returns,
 * rally patterns, service patterns and serves. GetSkills derives most skill values from Rating, so
 * that one value scales most of this opponent's play.
 */
namespace Dalvitro.Unity.TTT.Models
{
    using UnityEngine;
    using Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
    using Scenes.Match.Controllers.CpuScripts.Patterns.Services;
    using Scenes.Match.Controllers.CpuScripts.Shots.Returns;
    using Scenes.Match.Controllers.CpuScripts.Shots.Services;
    using Scenes.Match.Models;

    public class CpuPlayerData06 : CpuPlayerData
    {
        /// <summary>
        /// Every argument is a literal, so all instances of this class are identical; the base
        /// decides how each value is used.
        /// </summary>
        public CpuPlayerData06() : base(
            "Isabella", "Villalba", 172, 1.5f, 1.0f, 6,
            "Sofi", "Rojas",
            "Marcel", "Ayala", "Emilio", "Benitez", "Micha", "Martinez", "Marcos", "Duarte", "Arndt", "Acosta",
            false,
            Sex.Female
        ) { }

        /// <summary>
        /// Registers five situation rules; only the last is gated by a probability, the other four
        /// use Always.
        /// </summary>
        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // The near-net factories get 0 instead of Rating, so these two returns do not change
            // with this opponent's level.
            builder.BreakoutWhen(s => s.NearNetLow)
                .Always
                .Choose(50, new NearNetChipReturnFactory(0, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(0, Sides.Any, true));
            // This rule and the next differ only in Left versus Right and offer the same two
            // returns at an equal 10 each.
            builder.BreakoutWhen(s => s.UnderPressureX && s.Left)
                .Always
                .Choose(10, new TramlinesReturnFactory(this.Rating))
                .Choose(10, new NetTwatReturnFactory(this.Rating));
            builder.BreakoutWhen(s => s.UnderPressureX && s.Right)
                .Always
                .Choose(10, new TramlinesReturnFactory(this.Rating))
                .Choose(10, new NetTwatReturnFactory(this.Rating));
            // Weights 4 and 1 give a plain lob four times out of five and an overshooting lob one
            // time in five.
            builder.BreakoutWhen(s => s.UnderPressureZ)
                .Always
                .Choose(4, new LongLobReturnFactory(overshoot: false))
                .Choose(1, new LongLobReturnFactory(overshoot: true));
            // The chance of this breakout depends on the Patience skill, which GetSkills fixes at
            // 0.7.
            builder.BreakoutWhen(s => s.Frustrated)
                .WithProbabilityGreaterThan(a => a.Patience)
                .Choose(40, new TramlinesReturnFactory(this.Rating))
                .Choose(10, new NetTwatReturnFactory(this.Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // This is the only finishing return, and its 0.7 is fixed rather than tied to Rating.
            returns.Add(30, new BaseLineCornerReturnFactory(0.7f, topSpinPower: 0.3f));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // The offensive default's 30 against the defensive default's 10 is a three-to-one
            // ratio, with the same-side switch pattern at 20 between them.
            patterns
                .Add(30, new DefaultOffensiveReturnPatternFactory())
                .Add(20, new SameSideSwitchAndKillReturnPatternFactory(4))
                .Add(10, new DefaultDefensiveReturnPatternFactory());
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // The numbers add up to 85, and the two entries at 30 hold 60 of them, over two
            // thirds.
            returns
                .Add(30, new BaseLineReturnFactory(this.Rating))
                .Add(30, new ConservativeReturnFactory(this.Rating, Sides.Any))
                .Add(15, new BaseLineCornerReturnFactory(this.Rating))
                .Add(10, new SideSpinReturnFactory(this.Rating, 0.15f, 0.25f));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // The default service pattern is the only entry this override adds.
            patterns
                .Add(50, new DefaultServicePatternFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // Both serves carry 20, an even split; only the slice serve gets tuning arguments.
            services
                .Add(20, new ForehandSideSliceServiceFactory(0.2f, 0.5f))
                .Add(20, new LongStraightServiceFactory());
        }

        /// <summary>
        /// Acceleration uses Rating on all three axes, while the rear and forward ranges stay at
        /// 1.0 and 0.1 at every rating.
        /// </summary>
        protected override CpuPlayerSkills GetSkills()
        {
            // Nearly every skill follows Rating; complacency moves the other way, so a rating of
            // 0.8 gives a complacency of 0.2.
            return new CpuPlayerSkills(
                acceleration: new Vector3(this.Rating, this.Rating, this.Rating),
                accuracy: this.Rating,
                aggression: this.Rating,
                complacency: 1.0f - this.Rating,
                continuation: this.Rating,
                fitness: this.Rating,
                latency: this.Rating,
                patience: 0.7f,
                speed: this.Rating,
                composure: this.Rating,
                rearRange: 1.0f,
                forwardRange: 0.1f,
                intuition: this.Rating
            );
        }
    }

}
