/*
 * Sets up one computer-controlled opponent by filling the CpuPlayerData hooks: literal constructor
 * values go to the base, and each Build method adds numbered factories to the builder it is given.
 * Situation rules link a predicate to special returns, including one for the right-hand baseline.
 * The remaining lists hold ordinary and finishing returns, rally and service patterns, and three
 * serves. GetSkills scales most skills with Rating, and the frustration rule reads the patience
 * value it returns.
 */
namespace Dalvitro.Unity.TTT.Models
{
    using UnityEngine;
    using Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
    using Scenes.Match.Controllers.CpuScripts.Patterns.Services;
    using Scenes.Match.Controllers.CpuScripts.Shots.Returns;
    using Scenes.Match.Controllers.CpuScripts.Shots.Services;
    using Scenes.Match.Models;

    public class CpuPlayerData08 : CpuPlayerData
    {
        /// <summary>
        /// Only literals are passed, so each instance describes the same opponent; the base gives
        /// the values their meaning.
        /// </summary>
        public CpuPlayerData08() : base(
            "Marko", "Maric", 56, 1.0f, 2.0f, 8,
            "Dario", "Tomic",
            "Ivan", "Juric", "Andrija", "Novak", "Nikola", "Filipovic", "Tihomir", "Tomic", "Dragoslav", "Vukovic",
            false,
            Sex.Male
        ) { }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // Passing 0 instead of Rating keeps both near-net returns fixed at every level.
            builder.BreakoutWhen(s => s.NearNetLow)
                .Always
                .Choose(50, new NearNetChipReturnFactory(0, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(0, Sides.Any, true));
            // The right-hand baseline rule has a single corner return, given Sides.Left and fixed
            // values of 1.0 and 0.7.
            builder.BreakoutWhen(s => s.Baseline && s.Right)
                .Always
                .Choose(50, new BaseLineCornerReturnFactory(1.0f, Sides.Left, 0.7f));
            // Mirror of the next rule for the left; both offer the same two returns at 10 each.
            builder.BreakoutWhen(s => s.UnderPressureX && s.Left)
                .Always
                .Choose(10, new TramlinesReturnFactory(this.Rating))
                .Choose(10, new NetTwatReturnFactory(this.Rating));
            builder.BreakoutWhen(s => s.UnderPressureX && s.Right)
                .Always
                .Choose(10, new TramlinesReturnFactory(this.Rating))
                .Choose(10, new NetTwatReturnFactory(this.Rating));
            // With 4 against 1, the plain lob holds four fifths of this rule's total.
            builder.BreakoutWhen(s => s.UnderPressureZ)
                .Always
                .Choose(4, new LongLobReturnFactory(overshoot: false))
                .Choose(1, new LongLobReturnFactory(overshoot: true));
            // The threshold lambda returns the skill's Patience, which GetSkills sets to a fixed
            // 0.7.
            builder.BreakoutWhen(s => s.Frustrated)
                .WithProbabilityGreaterThan(a => a.Patience)
                .Choose(10, new NetTwatReturnFactory(this.Rating))
                .Choose(10, new TramlinesReturnFactory(this.Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // The only finishing return uses fixed 0.7 and 0.3 rather than Rating.
            returns.Add(30, new BaseLineCornerReturnFactory(0.7f, topSpinPower: 0.3f));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // The offensive default's 30 is three times the down-the-line pattern's 10, and no
            // defensive pattern is added.
            patterns
                .Add(30, new DefaultOffensiveReturnPatternFactory())
                .Add(10, new DownTheLineReturnPatternFactory(this.Rating, 4));
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // These four numbers total 85, and the two entries at 30 make up more than two thirds
            // of that.
            returns
                .Add(30, new BaseLineReturnFactory(this.Rating))
                .Add(30, new ConservativeReturnFactory(this.Rating, Sides.Any))
                .Add(15, new BaseLineCornerReturnFactory(this.Rating))
                .Add(10, new SideSpinReturnFactory(this.Rating, 0.15f, 0.25f));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // The default service pattern is the single entry.
            patterns
                .Add(50, new DefaultServicePatternFactory());
        }
        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // The three numbers total 55, and the backhand serve's 30 outweighs the other two
            // combined at 25.
            services
                .Add(30, new BackhandCrossCourtServiceFactory(0.3f, 0.6f))
                .Add(15, new ForehandCrossCourtServiceFactory(0.2f, 0.5f))
                .Add(10, new LongStraightServiceFactory());
        }

        /// <summary>
        /// The two ranges are literal, and complacency is 1 minus Rating, so a rating of 0.5 gives
        /// complacency 0.5.
        /// </summary>
        protected override CpuPlayerSkills GetSkills()
        {
            // Matches CpuPlayerData06: patience is fixed at 0.7 and every
            // other skill tracks Rating.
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
