/*
 * Defines one CPU opponent whose constructor passes fixed identity and profile literals to
 * CpuPlayerData, with overrides that fill the builders it is handed. BuildBreakouts registers
 * situation rules keyed on predicates over s, each firing always or with a given probability and
 * yielding one return factory or a weighted choice. The other Build methods add weighted shot and
 * pattern factories to their builders. GetSkills derives almost every skill from the inherited
 * Rating, so that one value scales the whole profile.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Models
{
	public class CpuPlayerData28 : CpuPlayerData
	{
		/// <summary>
		/// Every argument is a literal, so each instance carries identical identity data; the
		/// meaning of the numeric and boolean arguments is defined by CpuPlayerData.
		/// </summary>
		public CpuPlayerData28() : base( "Warwick", "Hart", 245, 4f, 3f, 28, "Maxwell", "Wood", "Charlie", "Elkins", "Matthew", "Vane", "Peter", "Scriven", "Andrew", "Boyce", "Jon", "Fensome", false, Sex.Male )
		{
		}

		/// <summary>
		/// Each rule pairs a predicate on s with Always or WithProbability, then one factory
		/// through Use or several weighted factories through Choose.
		/// </summary>
		protected override void BuildBreakouts( CharacterBuilder builder )
		{
			builder.BreakoutWhen( s => s.High ).Always.Use( new SmashReturnFactory( 1f ) );
			builder.BreakoutWhen( s => s.NearNetLow ).Always.Choose( 50, new NearNetChipReturnFactory(Rating) ).Choose( 50, new BaseLineReturnFactory( Rating, topSpinPower: 0.2f ) );
			// Mirrors the right-side rule, differing only in Sides; the three choices each weigh
			// 10 of 30, so each holds a third of the total.
			builder.BreakoutWhen( s => s.UnderPressureX && s.ExtremeLeft ).WithProbability( 0.6f ).Choose( 10, new SideSpinReturnFactory( 1, 1, Sides.Left ) ).Choose( 10, new TramlinesReturnFactory(Rating) ).Choose( 10, new NetTwatReturnFactory(Rating) );
			builder.BreakoutWhen( s => s.UnderPressureX && s.ExtremeRight ).WithProbability( 0.6f ).Choose( 10, new SideSpinReturnFactory( 1, 1, Sides.Right ) ).Choose( 10, new TramlinesReturnFactory(Rating) ).Choose( 10, new NetTwatReturnFactory(Rating) );
			// Weights 7 and 1 total 8, so LongLobReturnFactory(true) carries 1 of 8 and the plain
			// form 7 of 8.
			builder.BreakoutWhen( s => s.UnderPressureZ ).Always.Choose( 7, new LongLobReturnFactory() ).Choose( 1, new LongLobReturnFactory( true ) );
			builder.BreakoutWhen( s => s.ExtremeLeft ).Always.Choose( 20, new BaseLineCornerReturnFactory( Rating, Sides.Left, Rating ) ).Choose( 10, new SideSpinReturnFactory( Rating, 0.3f, Sides.Left ) );
			builder.BreakoutWhen( s => s.ExtremeRight ).Always.Choose( 20, new BaseLineCornerReturnFactory( Rating, Sides.Right, Rating ) ).Choose( 10, new SideSpinReturnFactory( Rating, 0.3f, Sides.Right ) );
			builder.BreakoutWhen( s => s.Edge ).WithProbability(0.1f).Use( new CrossCourtDriveSetupReturnFactory( 1f ) );
			// The !s.Net term keeps this rule from matching when Net is true.
			builder.BreakoutWhen( s => s.Frustrated && !s.Net ).WithProbability( 0.2f ).Choose( 10, new NetTwatReturnFactory( Rating ) ).Choose( 10, new TramlinesReturnFactory( Rating ) );

		}

		protected override void BuildKillerReturns( CharacterBuilder.KillerReturnsBuilder returns )
		{
			// The first argument is fixed at 1 while topSpinPower follows Rating; the two equal
			// weights give each factory half of the total 20.
			returns
				.Add( 10, new BaseLineCornerReturnFactory( 1, topSpinPower: Rating ) )
				.Add( 10, new DownTheLineReturnFactory( 1, topSpinPower: Rating ) );
		}

		protected override void BuildReturnPatterns( CharacterBuilder.ReturnPatternsBuilder patterns )
		{
			// Weights total 130, so each 60 entry holds about 46% of it and
			// SetupForSmashReturnPatternFactory about 8%.
			patterns
				.Add( 60, new SameSideSwitchAndKillReturnPatternFactory(4, 6) )
				.Add( 60, new CrossCourtReturnPatternFactory( Rating, 4, 6, 0.3f ) )
				.Add( 10, new SetupForSmashReturnPatternFactory( Rating, 1, 2 ) );
		}

		protected override void BuildReturns( CharacterBuilder.ReturnsBuilder returns )
		{
			returns
				.Add( 15, new SideSpinReturnFactory( Rating, 0.5f, 0.8f ) )
				.Add( 15, new ReturnToSenderReturnFactory( Rating, Rating ) )
				.Add( 10, new SideEdgeReturnFactory( Rating ) )
				.Add( 10, new BaseLineReturnFactory( Rating, topSpinPower: 0.1f ) );
		}

		protected override void BuildServicePatterns( CharacterBuilder.ServicePatternsBuilder patterns )
		{
			patterns
				.Add( 50, new ThirdBallAttackFactory() )
				.Add( 50, new FifthBallAttackFactory() );
		}

		protected override void BuildServices( CharacterBuilder.ServiceBuilder services )
		{
			// Weights total 80, so the 20 entry holds a quarter of it;
			// BackhandDownTheLineServiceFactory gets 0.0f while every other service gets 0.4f.
			services
				.Add( 20, new BackhandCrossCourtSliceServiceFactory( 0.4f ) )
				.Add( 15, new ForehandVariedServiceFactory( 0.4f ) )
				.Add( 15, new BackhandDownTheLineServiceFactory( 0.0f ) )
				.Add( 10, new ForehandSideSliceServiceFactory( 0.4f ) )
				.Add( 10, new BackhandCrossCourtServiceFactory( 0.4f ) )
				.Add( 10, new ForehandCrossCourtServiceFactory( 0.4f ) );
		}

		/// <summary>
		/// Only lobAccuracy, tacticalAwareness and recklessness are constants; every other skill
		/// comes from Rating.
		/// </summary>
		protected override CpuPlayerSkills GetSkills()
		{
			var accuracy = new Vector3( Rating, Rating, Rating );
			var power = Rating;
			var burstPower = Rating;
			// Inverted against Rating, so Rating 0.8 gives movement 0.2.
			var movement = 1 - Rating;
			var netSkill = Rating;
			var lobAccuracy = 0.75f;
			var serveSpeed = Rating;
			var serveSpin = Rating;
			var serveVariance = Rating;
			var handEyeCoord = Rating;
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
