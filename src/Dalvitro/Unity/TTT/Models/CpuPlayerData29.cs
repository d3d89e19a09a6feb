/*
 * Defines one CPU opponent whose constructor passes fixed identity and profile literals to
 * CpuPlayerData, with overrides that fill the builders it receives. BuildBreakouts registers
 * predicate rules on s that fire always or with a probability and return one factory or a weighted
 * choice. The remaining Build methods add weighted killer returns, return patterns, ordinary
 * returns, service patterns and services. GetSkills builds CpuPlayerSkills mostly from Rating,
 * with three fixed values.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
	public class CpuPlayerData29 : CpuPlayerData
	{
		/// <summary>
		/// All arguments are literals, so every instance shares this identity; how each numeric and
		/// boolean argument is used is decided in CpuPlayerData.
		/// </summary>
		public CpuPlayerData29() : base( "Itsuki", "Shibata", 111, 4f, 3f, 29, "Satoshi", "Sasaki", "Tatsuya", "Kimura", "Haruto", "Tanaka", "Shota", "Yamada", "Ren", "Nakamura", "Yamato", "Ishida", true, Sex.Male )
		{
		}

		/// <summary>
		/// Each rule is a predicate on s, a firing mode of Always or WithProbability, and either
		/// one factory via Use or weighted factories via Choose.
		/// </summary>
		protected override void BuildBreakouts( CharacterBuilder builder )
		{
			builder.BreakoutWhen( s => s.High ).Always.Use( new SmashReturnFactory( 1f ) );
			builder.BreakoutWhen( s => s.NearNetLow ).Always.Choose( 50, new NearNetChipReturnFactory( Rating ) ).Choose( 50, new BaseLineReturnFactory( Rating, topSpinPower: 0.2f ) );
			// These under-pressure rules match only with probability 0.4; the three options weigh
			// 10 each, a third of 30 apiece.
			builder.BreakoutWhen( s => s.UnderPressureX && s.ExtremeLeft ).WithProbability( 0.4f ).Choose( 10, new SideSpinReturnFactory( 1, 1, Sides.Left ) ).Choose( 10, new TramlinesReturnFactory(Rating) ).Choose( 10, new NetTwatReturnFactory(Rating) );
			builder.BreakoutWhen( s => s.UnderPressureX && s.ExtremeRight ).WithProbability( 0.4f ).Choose( 10, new SideSpinReturnFactory( 1, 1, Sides.Right ) ).Choose( 10, new TramlinesReturnFactory(Rating) ).Choose( 10, new NetTwatReturnFactory(Rating) );
			// Weights 7 and 1 total 8, so LongLobReturnFactory(true) takes 1 of 8.
			builder.BreakoutWhen( s => s.UnderPressureZ ).Always.Choose( 7, new LongLobReturnFactory() ).Choose( 1, new LongLobReturnFactory( true ) );
			builder.BreakoutWhen( s => s.ExtremeLeft ).Always.Choose( 20, new BaseLineCornerReturnFactory( Rating, Sides.Left, Rating ) ).Choose( 10, new SideSpinReturnFactory( Rating, 0.3f, Sides.Left ) );
			builder.BreakoutWhen( s => s.ExtremeRight ).Always.Choose( 20, new BaseLineCornerReturnFactory( Rating, Sides.Right, Rating ) ).Choose( 10, new SideSpinReturnFactory( Rating, 0.3f, Sides.Right ) );
			builder.BreakoutWhen( s => s.Edge ).WithProbability( 0.1f ).Use( new CrossCourtDriveSetupReturnFactory( 1f ) );
			// Excluded whenever Net is true; with probability 0.2 it picks between two
			// equal-weight factories.
			builder.BreakoutWhen( s => s.Frustrated && !s.Net ).WithProbability( 0.2f ).Choose( 10, new NetTwatReturnFactory( Rating ) ).Choose( 10, new TramlinesReturnFactory( Rating ) );

		}

		protected override void BuildKillerReturns( CharacterBuilder.KillerReturnsBuilder returns )
		{
			// Weights total 80, so MirrorReturnFactory holds 60 of 80 (75%) and each remaining
			// factory 10 of 80.
			returns
				.Add( 60, new MirrorReturnFactory( Rating, 0.7f ) )
				.Add( 10, new BaseLineCornerReturnFactory( 1, topSpinPower: 0.7f ) )
				.Add( 10, new DownTheLineReturnFactory( 1, topSpinPower: 0.7f ) );
		}

		protected override void BuildReturnPatterns( CharacterBuilder.ReturnPatternsBuilder patterns )
		{
			// Three 60 entries and one 10 total 190, so SetupForSmashReturnPatternFactory holds
			// about 5% of it.
			patterns
				.Add( 60, new MirrorSwitchAndKillReturnPatternFactory( Rating, 4, 6, 0.3f ) )
				.Add( 60, new DownTheLineReturnPatternFactory( Rating, 4, 6, 0.3f ) )
				.Add( 60, new CrossCourtReturnPatternFactory( Rating, 4, 6, 0.3f ) )
				.Add( 10, new SetupForSmashReturnPatternFactory( Rating, 1, 2 ) );
		}

		protected override void BuildReturns( CharacterBuilder.ReturnsBuilder returns )
		{
			// Weights total 85, so SideSpinReturnFactory holds 50 of 85, about 59%.
			returns
				.Add( 50, new SideSpinReturnFactory( Rating, 0.5f, 0.8f ) )
				.Add( 15, new ReturnToSenderReturnFactory( Rating, Rating ) )
				.Add( 10, new SideEdgeReturnFactory( Rating ) )
				.Add( 10, new BaseLineReturnFactory( Rating, topSpinPower: 0.2f ) );
		}

		protected override void BuildServicePatterns( CharacterBuilder.ServicePatternsBuilder patterns )
		{
			// Two equal weights give each pattern half of the total 100.
			patterns
				.Add( 50, new ThirdBallAttackFactory() )
				.Add( 50, new FifthBallAttackFactory() );
		}

		protected override void BuildServices( CharacterBuilder.ServiceBuilder services )
		{
			// Weights total 80; ForehandVariedServiceFactory holds 20 of them, and
			// BackhandDownTheLineServiceFactory alone gets 0.0f.
			services
				.Add( 15, new BackhandCrossCourtSliceServiceFactory( 0.4f ) )
				.Add( 20, new ForehandVariedServiceFactory( 0.4f ) )
				.Add( 15, new BackhandDownTheLineServiceFactory( 0.0f ) )
				.Add( 10, new ForehandSideSliceServiceFactory( 0.4f ) )
				.Add( 10, new BackhandCrossCourtServiceFactory( 0.4f ) )
				.Add( 10, new ForehandCrossCourtServiceFactory( 0.4f ) );
		}

		protected override CpuPlayerSkills GetSkills()
		{
			// Accuracy uses Rating on all three axes.
			var accuracy = new Vector3( Rating, Rating, Rating );
			var power = Rating;
			var burstPower = Rating;
			// Inverted, so Rating 0.7 gives movement 0.3.
			var movement = 1 - Rating;
			var netSkill = Rating;
			var lobAccuracy = 0.75f;
			var serveSpeed = Rating;
			var serveSpin = Rating;
			var serveVariance = Rating;
			var handEyeCoord = Rating;
			// tacticalAwareness, lobAccuracy and recklessness are constants that do not change
			// with Rating.
			var tacticalAwareness = 1f;
			var recklessness = 0.1f;
			var speed = Rating;
			return new CpuPlayerSkills(
				accuracy,
				power,
				burstPower,
				movement,
				netSkill,
				lobAccuracy,
				serveSpeed,
				serveSpin,
				serveVariance,
				handEyeCoord,
				tacticalAwareness,
				recklessness,
				speed );
		}
	}
}
