/*
 * Defines a computer opponent by overriding the base class's builder hooks, each of which
 * registers weighted factories for one kind of choice: breakout shots, killer returns, return
 * patterns, ordinary returns, service patterns and services. The inherited Rating is the shared
 * input, passed to most shot factories and used for most skill values in GetSkills. Within each
 * builder, a factory's weight counts against the other weights registered in the same call, so two
 * weights of 10 split evenly, just as two of 50 would.
 */
using System.Linq;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Models
{
        /// <summary>
        /// All-rounder profile whose complacency is 1 - Rating, so a stronger player is less
        /// complacent.
        /// </summary>
        public class CpuPlayerData05 : 
            CpuPlayerData
        {
            /// <summary>
            /// Positional order matches CpuPlayerData03's named call; skill is the int literal 1,
            /// which converts to float.
            /// </summary>
            public CpuPlayerData05() : 
                base("Arjun", "Chaudhary", 102, 1, 1.5f, 5, "Gaurav", "Sachdev", "Avinash", "Behl", "Ajith", "Korrapati", "Gopal", "Joshi", "Kumara", "Kulkarni", "Vihaan", "Singh",  false, Sex.Male)
            {
            }
            
            /// <summary>
            /// Each BreakoutWhen entry pairs a condition on the situation with a weighted set of
            /// replacement shots. Every entry except the frustration one uses Always, so it has no
            /// extra probability gate.
            /// </summary>
            protected override void BuildBreakouts(CharacterBuilder builder)
            {
                // The chip and the baseline return are each picked half the time, and both take 0
                // where the other factories take Rating.
                builder.BreakoutWhen(s => s.NearNetLow)
                    .Always
                    .Choose(50, new NearNetChipReturnFactory(0, Sides.Any))
                    .Choose(50, new BaseLineReturnFactory(0, Sides.Any, true));

                // Left and right pressure register the same pair at 10 each, so either shot is an
                // even pick whichever side triggers.
                builder.BreakoutWhen(s => s.UnderPressureX && s.Left)
                    .Always
                    .Choose(10, new TramlinesReturnFactory(Rating))
                    .Choose(10, new NetTwatReturnFactory(Rating));
            
                builder.BreakoutWhen(s => s.UnderPressureX && s.Right)
                    .Always
                    .Choose(10, new TramlinesReturnFactory(Rating))
                    .Choose(10, new NetTwatReturnFactory(Rating));
            
                builder.BreakoutWhen(s => s.UnderPressureZ)
                    .Always
                    .Choose(4, new LongLobReturnFactory(false))
                    .Choose(1, new LongLobReturnFactory(true));
            
                // The threshold is this player's Patience, which GetSkills fixes at 0.6.
                builder.BreakoutWhen(s => s.Frustrated)
                    .WithProbabilityGreaterThan(a => a.Patience)
                    .Choose(10, new NetTwatReturnFactory(Rating))
                    .Choose(10, new TramlinesReturnFactory(Rating));
            }

            /// <summary>
            /// The single killer return is built from the fixed values 0.3 and topSpinPower 0.3, so
            /// its strength does not change with Rating.
            /// </summary>
            protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
            {
                returns
                    .Add(30, new BaseLineCornerReturnFactory(0.3f, topSpinPower: 0.3f));
            }

            protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
            {
                // With only one pattern registered, its weight of 1 has no competitor and the
                // offensive pattern is always used.
                patterns.Add(1, new DefaultOffensiveReturnPatternFactory());
            }

            protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
            {
                // Total weight is 85, so each of the first two is about 35%, the corner return
                // about 18% and side-spin about 12%.
                returns
                    .Add(30, new BaseLineReturnFactory(Rating, Sides.Any, true))
                    .Add(30, new ConservativeReturnFactory(Rating, Sides.Any))
                    .Add(15, new BaseLineCornerReturnFactory(Rating, Sides.Any))
                    .Add(10, new SideSpinReturnFactory(Rating, 0.15f, 0.25f))
                    ;
            }

            protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
            {
                // One service pattern is registered, so its weight of 50 is never compared with
                // another.
                patterns.Add(50, new DefaultServicePatternFactory());
            }

            protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
            {
                // The two services weigh 20 each, so each is chosen half the time. The slice is
                // given a range from 0.2 to 0.5.
                services.Add(20, new ForehandSideSliceServiceFactory(min: 0.2f, max: 0.5f))
                    .Add(20, new LongStraightServiceFactory());
            }

            /// <summary>
            /// speed, composure and the x and y acceleration all equal Rating, whether read
            /// directly or through allRounder.
            /// </summary>
            protected override CpuPlayerSkills GetSkills()
            {
                // The z axis of acceleration is halved. Rating 0.8 gives (0.8, 0.8, 0.4).
                var allRounder = Rating;
                
                // patience is pinned at 0.6 and complacency falls as Rating rises; both break from
                // the Rating-driven pattern of the other skills.
                return new CpuPlayerSkills(
                    acceleration: new Vector3(allRounder, allRounder, allRounder/2),
                    accuracy: Rating,
                    aggression: Rating,
                    complacency: 1f-Rating,
                    continuation: Rating,
                    fitness: Rating,
                    latency: Rating,
                    patience: 0.6f,
                    speed: Rating,
                    composure: allRounder,
                    rearRange: 1f,
                    forwardRange: 0.1f,
                    intuition: Rating);
            }
        }
}
