/*
 * Sets up one CPU opponent by overriding the CpuPlayerData hooks. Each hook fills a builder that
 * the base class passes in with shot or pattern factories. Most factory arguments and skills come
 * from the inherited Rating, so one value scales much of the behaviour. Each breakout pairs a
 * condition on the shot state with a gate (Always, a fixed probability, or one compared against a
 * skill) and one or more factories.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
	public class CpuPlayerData20 : CpuPlayerData
	{
		
		/// <summary>
		/// Hands the profile to the base constructor: two name strings, numbers including 20 (which
		/// matches the class suffix), six further pairs of strings, a false flag and Sex.Male.
		/// </summary>
		public CpuPlayerData20() : base("Cihan", "Demir", 225, 2.5f, 3, 20, "Deniz", "Celik", "Yusuf", "Kaya", "Mustafa", "Ozturk", "Berat", "Kaya", "Ahmet", "Erdogan", "Enes", "Karadag", false, Dalvitro.Unity.TTT.Models.Sex.Male) {}
		
		protected override void BuildBreakouts(CharacterBuilder builder) {
			// breakouts
			builder.BreakoutWhen(s => s.High).Always.Use(new SmashReturnFactory(1f));
			// Both options for a low ball near the net are added with 50. The baseline option
			// takes a fixed 0.2f where CpuPlayerData21 passes Rating.
			builder.BreakoutWhen(s => s.NearNetLow).Always.Choose(50, new NearNetChipReturnFactory(Rating)).Choose(50, new BaseLineReturnFactory(Rating, Sides.Any, true, 0.2f));
			// The left and right rules differ only in the Sides value given to
			// SideSpinReturnFactory, and their gate reads the Accuracy skill through the lambda.
			builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeLeft).WithProbabilityGreaterThan(a => a.Accuracy).Choose(10, new SideSpinReturnFactory(1f, 2f, Sides.Left)).Choose(10, new TramlinesReturnFactory(Rating)).Choose(10, new NetTwatReturnFactory(Rating));
			builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeRight).WithProbabilityGreaterThan(a => a.Accuracy).Choose(10, new SideSpinReturnFactory(1f, 2f, Sides.Right)).Choose(10, new TramlinesReturnFactory(Rating)).Choose(10, new NetTwatReturnFactory(Rating));
			// Among the lobs, the true variant is given 1 against 7 for the false one.
			builder.BreakoutWhen(s => s.UnderPressureZ).Always.Choose(7, new LongLobReturnFactory(false)).Choose(1, new LongLobReturnFactory(true));
			builder.BreakoutWhen(s => s.ExtremeLeft).Always.Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Left)).Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Left, Rating));
			builder.BreakoutWhen(s => s.ExtremeRight).Always.Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Right)).Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Right, Rating));
			// This rule is gated by a fixed 0.7f instead of a skill, and its corner return also
			// takes fixed 1f and 0.7f rather than Rating.
			builder.BreakoutWhen(s => s.Right).WithProbability(0.7f).Choose(10, new BaseLineCornerReturnFactory(1f, Sides.Any, 0.7f));
			// The condition is false whenever s.Net is set, so this frustrated-player rule only
			// applies away from the net.
			builder.BreakoutWhen(s => s.Frustrated && !s.Net).WithProbability(0.4f).Choose(10, new NetTwatReturnFactory(Rating)).Choose(10, new TramlinesReturnFactory(Rating));
		}
		
		protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns) {
			// killer returns
			returns.Add(10, new DownTheLineReturnFactory(1f, topSpinPower: Rating)).Add(10, new BaseLineCornerReturnFactory(1f, topSpinPower: Rating));
		}
		
		/// <summary>
		/// The named shot counts give the same-side pattern 2 to 4 shots, the mirror pattern also
		/// uses 2 and 4, and the smash setup uses 1 and 2.
		/// </summary>
		protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns) {
			// return patterns
			patterns.Add(30, new DefaultOffensiveReturnPatternFactory()).Add(30, new DefaultDefensiveReturnPatternFactory()).Add(20, new SameSideSwitchAndKillReturnPatternFactory(minShots: 2, maxShots: 4)).Add(10, new MirrorSwitchAndKillReturnPatternFactory(Rating, 2, 4, topSpinPower: Rating)).Add(10, new SetupForSmashReturnPatternFactory(Rating, 1, 2));
		}
		
		/// <summary>
		/// Here SideSpinReturnFactory takes two fixed values, 0.2f and 0.4f, between Rating and
		/// Sides.Any, unlike the three-argument form used in the breakouts.
		/// </summary>
		protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns) {
			// default returns
			returns.Add(50, new MirrorReturnFactory(Rating, Rating)).Add(40, new BaseLineCornerReturnFactory(Rating, Sides.Any, Rating)).Add(30, new SideSpinReturnFactory(Rating, 0.2f, 0.4f, Sides.Any)).Add(30, new DownTheLineReturnFactory(Rating, Rating));
		}
		
		protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns) {
			// service patterns
			patterns.Add(50, new ThirdBallAttackFactory()).Add(50, new FifthBallAttackFactory());
		}
		
		/// <summary>
		/// Three of the services share the fixed pair 0.5f and 0.8f, while the backhand
		/// down-the-line service takes only Rating.
		/// </summary>
		protected override void BuildServices(CharacterBuilder.ServiceBuilder services) {
			// default services
			services.Add(15, new BackhandCrossCourtServiceFactory(0.5f, 0.8f)).Add(15, new BackhandDownTheLineServiceFactory(Rating)).Add(15, new ForehandCrossCourtServiceFactory(0.5f, 0.8f)).Add(10, new ForehandRandomStraightServiceFactory(0.5f, 0.8f));
		}
		
		protected override CpuPlayerSkills GetSkills() {
			// Complacency is 1 - Rating, so it falls as the rating rises, e.g. a rating of 0.8
			// gives 0.2, while most other skills take Rating directly.
			return new CpuPlayerSkills(acceleration: new Vector3(Rating, Rating, Rating), accuracy: Rating, aggression: Rating, complacency: 1f - Rating,
				continuation: Rating, fitness: 0.75f, latency: Rating, patience: Rating, speed: Rating,
				composure: Rating, forwardRange: 0.1f, intuition: Rating);
		}
		
	}
}
