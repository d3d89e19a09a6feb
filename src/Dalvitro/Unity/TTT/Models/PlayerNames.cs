/*
 * Defines three fixed CPU opponent profiles, each a subclass of CpuPlayerData that passes identity
 * values and six first/last name pairs to the base constructor, then overrides the same set of
 * builder hooks. Each Build method takes a builder and registers weighted factories through fluent
 * chains. Breakouts pair a situation predicate with a trigger rule and weighted choices. The other
 * hooks add weighted killer returns, return patterns, plain returns, service patterns and
 * services. GetSkills packs Rating, fixed numbers and values derived from Rating into one
 * CpuPlayerSkills.
 */
using UnityEngine;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;

namespace Dalvitro.Unity.TTT.Models
{
    /// <summary>
    /// Differs from the other two profiles by an extra Baseline-and-Edge breakout, a one-argument
    /// killer return, a single service pattern and a fourth service entry.
    /// </summary>
    public class CpuPlayerData09 : CpuPlayerData
    {
        public CpuPlayerData09() : base("Thiago", "Vasquez", 11, 1.5f, 2f, 9,
			"Rodrigo", "Rodriguez",
			"Javier", "Lopez",
			"Gustavo", "Rivera",
			"Eduardo", "Chavez",
			"Ricardo", "Diaz",
			"Mateo", "Iglesias",
            false, Sex.Male){ }

        protected override void BuildBreakouts(CharacterBuilder builder)
		{
			// A low ball near the net splits 50/50 between a chip and a baseline return, and both
			// factories get a fixed 0.4f rather than Rating.
			builder
				.BreakoutWhen(s => s.NearNetLow)
				.Always
				.Choose(50, new NearNetChipReturnFactory(0.4f))
				.Choose(50, new BaseLineReturnFactory(0.4f));
			// Sideways pressure is handled by two mirror predicates, one per side, with identical
			// 10/10 choices, so changing only one makes the profile behave differently on each
			// side.
			builder
				.BreakoutWhen(s => s.UnderPressureX && s.Left)
				.Always
				.Choose(10, new TramlinesReturnFactory(Rating))
				.Choose(10, new NetTwatReturnFactory(Rating));
			builder
				.BreakoutWhen(s => s.UnderPressureX && s.Right)
				.Always
				.Choose(10, new TramlinesReturnFactory(Rating))
				.Choose(10, new NetTwatReturnFactory(Rating));
			// Depth pressure always triggers a long lob, and with weights 6 and 1 the false
			// variant has six times the weight of the true one, about 6 in 7 picks.
			builder
				.BreakoutWhen(s => s.UnderPressureZ)
				.Always
				.Choose(6, new LongLobReturnFactory(false))
				.Choose(1, new LongLobReturnFactory(true));

			// Unlike the Always rules, this breakout fires with probability 0.5f. The two corner
			// factories differ only in their Sides value, so left and right share the chosen cases
			// evenly.
			builder.BreakoutWhen(s => s.Baseline && s.Edge)
				.WithProbability(0.5f)
				.Choose(50, new BaseLineCornerReturnFactory(1f, Sides.Left, 0.7f))
				.Choose(50, new BaseLineCornerReturnFactory(1f, Sides.Right, 0.7f));

			// The threshold is computed from the lambda's argument: a Patience of 0.5 gives 0.4,
			// so a lower Patience lowers the value passed to WithProbabilityGreaterThan.
			builder
				.BreakoutWhen(s => s.Frustrated)
				.WithProbabilityGreaterThan(a => a.Patience * 0.8f)
				.Choose(10, new NetTwatReturnFactory(Rating))
				.Choose(10, new TramlinesReturnFactory(Rating));
		}

		protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
		{
			// Passes only 0.7f, while profiles 10 and 11 give this factory type 1f, Sides.Any and
			// 0.3f.
			returns
				.Add(30, new BaseLineCornerReturnFactory(0.7f));//HARD LINE
		}
		protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
		{
			// The weights sum to 70, so the default offensive pattern holds 50 of 70. Both
			// switch-and-kill patterns take Rating plus 3 and 5.
			patterns
				.Add(50, new DefaultOffensiveReturnPatternFactory())
				.Add(10, new MirrorSwitchAndKillReturnPatternFactory(Rating, 3, 5))
				.Add(10, new ReturnToSenderSwitchAndKillReturnPatternFactory(Rating, 3, 5));
		}
		protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
		{
			// The weights sum to 65, so random placement holds 30 of 65.
			returns
				.Add(30, new RandomPlacementReturnFactory(Rating))
				.Add(20, new BaseLineReturnFactory(Rating, Sides.Centre))
                .Add(15, new ConservativeReturnFactory(Rating));
		}
		protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
		{
			patterns
				.Add(50, new ThirdBallAttackFactory());
		}
		protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
		{
			// Two services take fixed 0.3f and 0.6f arguments and the down-the-line service takes
			// Rating. The argument-free long straight service appears only in this profile.
			services
				.Add(20, new ForehandRandomStraightServiceFactory(0.3f, 0.6f))
				.Add(20, new BackhandCrossCourtServiceFactory(0.3f, 0.6f))
                .Add(10, new BackhandDownTheLineServiceFactory(Rating))
                .Add(10, new LongStraightServiceFactory());
		}
		/// RETURNABILITY, SECURITY, ATTACK, VOLLEY, STAMINA, PATIENCE, TOUCH, ANGLE
		protected override CpuPlayerSkills GetSkills()
		{
			// The Vector3 repeats Rating on all three axes. Attack is a fixed 0.8f here instead of
			// being derived from Rating, and the seventh value is a fixed 0.7f. The trailing 1 and
			// 0.1f are the same in all three profiles.
			return new CpuPlayerSkills(
                new Vector3(
					Rating,
					Rating,
					Rating),
				Rating, //Returnability
				Rating,//Security
				0.8f, //Attack
				Rating,
				Rating,
                Rating, //stamina
                0.7f,
                Rating,
                Rating,
				1,
				0.1f,
                Rating
				);
		}
	}

    /// <summary>
    /// Drops profile 09's baseline-edge breakout and long straight service, and adds a short-game
    /// return pattern and a fifth-ball service pattern. Every Build hook matches profile 11, so
    /// only the base values and skills set the two apart.
    /// </summary>
    public class CpuPlayerData10 : CpuPlayerData
    {
        public CpuPlayerData10() : base("Juan", "Bautista", 174, 2f, 1.5f, 10,
			"Angelo", "Marquez",
			"Chrislann", "Castillo",
			"Justin", "Navarro",
			"Jared", "Mercardo",
			"Renz", "Pascual",
			"Ezekiel", "Aquino",
            false, Sex.Male){ }

		protected override void BuildBreakouts(CharacterBuilder builder)
		{
			builder
				.BreakoutWhen(s => s.NearNetLow)
				.Always
				.Choose(50, new NearNetChipReturnFactory(0.4f))
								.Choose(50, new BaseLineReturnFactory(0.4f));
			builder
				.BreakoutWhen(s => s.UnderPressureX && s.Left)
				.Always
				.Choose(10, new TramlinesReturnFactory(Rating))
				.Choose(10, new NetTwatReturnFactory(Rating));
			builder
				.BreakoutWhen(s => s.UnderPressureX && s.Right)
				.Always
				.Choose(10, new TramlinesReturnFactory(Rating))
				.Choose(10, new NetTwatReturnFactory(Rating));

			builder
				.BreakoutWhen(s => s.UnderPressureZ)
				.Always
				.Choose(6, new LongLobReturnFactory(false))
				.Choose(1, new LongLobReturnFactory(true));

			builder
				.BreakoutWhen(s => s.Frustrated)
				.WithProbabilityGreaterThan(a => a.Patience * 0.8f)
				.Choose(10, new NetTwatReturnFactory(Rating))
				.Choose(10, new TramlinesReturnFactory(Rating));
		}

		protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
		{
			// Uses the same factory type as profile 09's edge breakout, but with Sides.Any instead
			// of a fixed side.
			returns
				.Add(30, new BaseLineCornerReturnFactory(1f, Sides.Any, 0.3f)); //HARD LINE
		}
		protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
		{
			// The short game leads with 50 of the 85 total pattern weight.
			patterns
				.Add(50, new ShortGameReturnPatternFactory(Rating, 3, 5))
				.Add(25, new DefaultOffensiveReturnPatternFactory())
				.Add(10, new ReturnToSenderSwitchAndKillReturnPatternFactory(Rating, 3, 5));
		}
		protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
		{
			returns
				.Add(30, new RandomPlacementReturnFactory(Rating))
				.Add(20, new BaseLineReturnFactory(Rating, Sides.Centre))
				.Add(15, new ConservativeReturnFactory(Rating));
		}
		protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
		{
			// The third-ball and fifth-ball patterns take 50 and 20 of 70, about 5 in 7 for the
			// third-ball attack.
			patterns
				.Add(50, new ThirdBallAttackFactory())
				.Add(20, new FifthBallAttackFactory());
		}
		protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
		{
			services
				.Add(20, new ForehandRandomStraightServiceFactory(0.3f, 0.6f))
				.Add(20, new BackhandCrossCourtServiceFactory(0.3f, 0.6f))
				.Add(10, new BackhandDownTheLineServiceFactory(Rating));
		}
		/// RETURNABILITY, SECURITY, ATTACK, VOLLEY, STAMINA, PATIENCE, TOUCH, ANGLE
		protected override CpuPlayerSkills GetSkills()
		{
			// Attack is 1f - Rating, so a higher Rating lowers it: Rating 0.6 gives 0.4. The fifth
			// value is Rating / 2.0f (0.8 gives 0.4), and the next two are fixed at 0.7f.
			return new CpuPlayerSkills(
                new Vector3(
					Rating,
					Rating,
					Rating),
				Rating, //Returnability
				Rating,//Security
				1f - Rating, //Attack
				Rating,
				Rating / 2.0f,
                0.7f,
                0.7f,
                Rating,
                Rating,
				1,
				0.1f,
				Rating
				);
		}
	}

    /// <summary>
    /// Every Build hook is identical to CpuPlayerData10's, so any change to shared behaviour must
    /// be made in both classes.
    /// </summary>
    public class CpuPlayerData11 : CpuPlayerData
    {
        public CpuPlayerData11() : base("Yegor", "Willems", 21, 2f, 2f, 11,
			"Taras", "Mickewicz",
			"Farid", "Ramanchuk",
			"Artem", "Ivanou",
			"Nikita", "Kazlou",
			"Alexey", "Novik",
			"Maxim", "Kazlouski",
            false, Sex.Male){ }

		protected override void BuildBreakouts(CharacterBuilder builder)
		{
			builder
				.BreakoutWhen(s => s.NearNetLow)
				.Always
				.Choose(50, new NearNetChipReturnFactory(0.4f))
				.Choose(50, new BaseLineReturnFactory(0.4f));
			builder
				.BreakoutWhen(s => s.UnderPressureX && s.Left)
				.Always
				.Choose(10, new TramlinesReturnFactory(Rating))
				.Choose(10, new NetTwatReturnFactory(Rating));
			builder
				.BreakoutWhen(s => s.UnderPressureX && s.Right)
				.Always
				.Choose(10, new TramlinesReturnFactory(Rating))
				.Choose(10, new NetTwatReturnFactory(Rating));

			builder
				.BreakoutWhen(s => s.UnderPressureZ)
				.Always
				.Choose(6, new LongLobReturnFactory(false))
				.Choose(1, new LongLobReturnFactory(true));

			// Uses the same patience threshold as the other profiles: Patience 0.9 gives 0.72.
			builder
				.BreakoutWhen(s => s.Frustrated)
				.WithProbabilityGreaterThan(a => a.Patience * 0.8f)
				.Choose(10, new NetTwatReturnFactory(Rating))
				.Choose(10, new TramlinesReturnFactory(Rating));
		}

		protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
		{
			returns
				.Add(30, new BaseLineCornerReturnFactory(1f, Sides.Any, 0.3f)); //HARD LINE
		}
		protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
		{
			patterns
				.Add(50, new ShortGameReturnPatternFactory(Rating, 3, 5))
				.Add(25, new DefaultOffensiveReturnPatternFactory())
				.Add(10, new ReturnToSenderSwitchAndKillReturnPatternFactory(Rating, 3,5));
		}
		protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
		{
			returns
				.Add(30, new RandomPlacementReturnFactory(Rating))
				.Add(20, new BaseLineReturnFactory(Rating, Sides.Centre))
				.Add(15, new ConservativeReturnFactory(Rating));
		}
		protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
		{
			patterns
				.Add(50, new ThirdBallAttackFactory())
				.Add(20, new FifthBallAttackFactory());
		}
		protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
		{
			services
				.Add(20, new ForehandRandomStraightServiceFactory(0.3f, 0.6f))
				.Add(20, new BackhandCrossCourtServiceFactory(0.3f, 0.6f))
				.Add(10, new BackhandDownTheLineServiceFactory(Rating));
		}
		/// RETURNABILITY, SECURITY, ATTACK, VOLLEY, STAMINA, PATIENCE, TOUCH, ANGLE
		protected override CpuPlayerSkills GetSkills()
		{
			// Compared with profile 10, the fifth value is the full Rating, the sixth is 0.75f and
			// the seventh is Rating rather than 0.7f. Attack is still 1f - Rating, so Rating 0.9
			// gives 0.1.
			return new CpuPlayerSkills(
                new Vector3(
					Rating,
					Rating,
					Rating),
				Rating, //Returnability
				Rating,//Security
				1f - Rating, //Attack
				Rating,
				Rating,
                0.75f,
                Rating,
                Rating,
                Rating,
				1,
				0.1f,
				Rating
				);
		}
	}
}
