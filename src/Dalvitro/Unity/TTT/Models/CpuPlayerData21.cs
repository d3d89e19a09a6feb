/*
 * Sets up another CPU opponent through the same CpuPlayerData hooks, filling each builder with
 * factories that are mostly driven by the inherited Rating. Compared with CpuPlayerData20, it has
 * fewer breakout rules, registers more service factories and builds its skills from positional
 * arguments.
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
	public class CpuPlayerData21 : CpuPlayerData
	{
		
		/// <summary>
		/// Uses the same profile layout as CpuPlayerData20, with 21 matching the class suffix and
		/// 4f and 1f as the third and fourth numbers.
		/// </summary>
		public CpuPlayerData21() : base("Afonso", "Ferreira", 177, 4f, 1f, 21, "Miguel", "Fonseca", "Carlos", "Araujo", "Tiago", "Silva", "Diogo", "Sousa", "Martim", "Ribeiro", "Rodrigo", "Cardosa", false, Dalvitro.Unity.TTT.Models.Sex.Male) {}
		
		protected override void BuildBreakouts(CharacterBuilder builder) {
			// breakouts
			builder.BreakoutWhen(s => s.High).Always.Use(new SmashReturnFactory(1f));
			builder.BreakoutWhen(s => s.NearNetLow).Always.Choose(50, new NearNetChipReturnFactory(Rating)).Choose(50, new BaseLineReturnFactory(Rating, Sides.Any, true, Rating));
			// Unlike CpuPlayerData20, these pressure rules test Left and Right rather than
			// ExtremeLeft and ExtremeRight, and they offer no side-spin option.
			builder.BreakoutWhen(s => s.UnderPressureX && s.Left).WithProbabilityGreaterThan(a => a.Accuracy).Choose(10, new TramlinesReturnFactory(Rating)).Choose(10, new NetTwatReturnFactory(Rating));
			builder.BreakoutWhen(s => s.UnderPressureX && s.Right).WithProbabilityGreaterThan(a => a.Accuracy).Choose(10, new TramlinesReturnFactory(Rating)).Choose(10, new NetTwatReturnFactory(Rating));
			builder.BreakoutWhen(s => s.UnderPressureZ).Always.Choose(6, new LongLobReturnFactory(false)).Choose(1, new LongLobReturnFactory(true));
			// The threshold is Patience scaled by 0.8f, so a Patience of 0.5 gives 0.4. Unlike
			// CpuPlayerData20, this rule has no Net exclusion.
			builder.BreakoutWhen(s => s.Frustrated).WithProbabilityGreaterThan(a => a.Patience * 0.8f).Choose(10, new NetTwatReturnFactory(Rating)).Choose(10, new TramlinesReturnFactory(Rating));
		}
		
		/// <summary>
		/// The first corner return passes null as its third argument, where the second passes
		/// Rating.
		/// </summary>
		protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns) {
			// killer returns
			returns.Add(15, new BaseLineCornerReturnFactory(Rating, Sides.Any, null)).Add(10, new BaseLineCornerReturnFactory(Rating, Sides.Any, Rating)).Add(10, new DownTheLineReturnFactory(Rating, Rating));
		}
		
		/// <summary>
		/// All four patterns are added with 10. The switch-and-kill patterns take 3 and 5, where
		/// CpuPlayerData20 used 2 and 4.
		/// </summary>
		protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns) {
			// return patterns
			patterns.Add(10, new DefaultOffensiveReturnPatternFactory()).Add(10, new MirrorSwitchAndKillReturnPatternFactory(Rating, 3, 5, null)).Add(10, new ReturnToSenderSwitchAndKillReturnPatternFactory(Rating, 3, 5)).Add(10, new ShortGameReturnPatternFactory(Rating, 2, 5));
		}
		
		protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns) {
			// default returns
			returns.Add(30, new DownTheLineReturnFactory(Rating, null)).Add(30, new SideSpinReturnFactory(Rating, 1f, Sides.Any)).Add(20, new BaseLineReturnFactory(Rating, Sides.Any, true)).Add(10, new ShortReturnFactory(Rating)).Add(10, new SideEdgeReturnFactory(Rating, Sides.Any, true));
		}
		
		protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns) {
			// service patterns
			patterns.Add(50, new ThirdBallAttackFactory()).Add(50, new FifthBallAttackFactory());
		}
		
		/// <summary>
		/// Eight service entries are added; the last two use 1f for both values and carry only 2
		/// each.
		/// </summary>
		protected override void BuildServices(CharacterBuilder.ServiceBuilder services) {
			// default services
			services.Add(35, new BackhandCrossCourtSliceServiceFactory(0.4f, 0.8f)).Add(30, new ForehandSideSliceServiceFactory(0.4f, 0.8f)).Add(20, new ForehandVariedServiceFactory(0.6f, 0.8f)).Add(20, new BackhandDownTheLineServiceFactory(0.5f, 0.9f)).Add(20, new BackhandCrossCourtServiceFactory(0.6f, 1f)).Add(15, new ForehandCrossCourtServiceFactory(Rating, 1f)).Add(2, new ForehandSideSliceServiceFactory(1f, 1f)).Add(2, new BackhandDownTheLineServiceFactory(1f, 1f));
		}
		
		protected override CpuPlayerSkills GetSkills() {
			// These arguments are positional, so each one's meaning follows the CpuPlayerSkills
			// parameter order and not the named layout in CpuPlayerData20. Thirteen values are
			// passed, with fixed 0.3f, 0.2f, 1f, 0.1f and 1f among the Rating entries.
			return new CpuPlayerSkills(new Vector3(Rating, Rating, Rating), Rating, Rating, 0.3f,
				Rating, 0.2f, Rating, Rating, Rating,
				Rating, 1f, 0.1f, 1f);
		}
		
	}
}
