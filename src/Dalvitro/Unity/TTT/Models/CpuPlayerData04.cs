/*
 * Builds a second CPU opponent through the same CpuPlayerData hooks as CpuPlayerData03, with
 * identical breakout, killer return and service pattern setups. It differs in the base numbers
 * given to the constructor and in a mix of return patterns weighted toward defence. Its return
 * list is led by short and conservative shots, it has a single service, and its skill record keeps
 * complacency, latency and intuition fixed. As before, most factories and skills scale with
 * Rating.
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
        /// Defensive profile: lower skill 0.5 with stamina 1.5, and low complacency, latency and
        /// intuition values.
        /// </summary>
        public class CpuPlayerData04 : CpuPlayerData
        {
            /// <summary>
            /// Positional arguments follow the order of CpuPlayerData03's named call: names, country
            /// 176, skill 0.5, stamina 1.5, index 4, the aliases' names, invertName false, sex.
            /// </summary>
            public CpuPlayerData04() : 
                base("Maxine", "Smalec", 176, 0.5f, 1.5f, 4, "Mateusz", "Ryba", "Sebastian", "Pyszka", "Jakub", "Pakulski", "Mateusz", "Kijek", "Antoni", "Poplawski", "Maciej", "Wozniak", false, Sex.Female)
            {
            }

        /// <summary>
        /// The five rules match CpuPlayerData03 exactly, including the first argument of 0 for the
        /// near-net pair, so a change meant for both profiles has to be made in each file.
        /// </summary>
        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            builder.BreakoutWhen(s => s.NearNetLow)
                .Always
                .Choose(50, new NearNetChipReturnFactory(0, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(0, Sides.Any, true));

            builder.BreakoutWhen(s => s.UnderPressureX && s.Left)
                .Always
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));
            
            builder.BreakoutWhen(s => s.UnderPressureX && s.Right)
                .Always
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));
            
            // The weights of four to one favour the lob built with false whenever UnderPressureZ
            // holds.
            builder.BreakoutWhen(s => s.UnderPressureZ)
                .Always
                .Choose(4, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true));
            
            // Fixed 0.8 threshold, unrelated to this player's patience.
            builder.BreakoutWhen(s => s.Frustrated)
                .WithProbabilityGreaterThan(a => 0.8f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating));
        }

        /// <summary>
        /// This is the same single killer return as CpuPlayerData03, with fixed 0.3 arguments
        /// rather than Rating, so it does not scale with this profile's lower skill.
        /// </summary>
        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            returns
                .Add(30, new BaseLineCornerReturnFactory(0.3f, topSpinPower: 0.3f));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // The weights of 40 and 10 give the defensive pattern four chances in five against the
            // offensive one, if the weights are relative.
            patterns.Add(40, new DefaultDefensiveReturnPatternFactory())
                    .Add(10, new DefaultOffensiveReturnPatternFactory());
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // The weights total 60: Short and Conservative each take 20 of 60 (a third), and
            // BaseLine and SideSpin take 10 each (a sixth). The SideSpin range of 0.1 to 0.15 is
            // narrower than the 0.15 to 0.25 used by CpuPlayerData03.
            returns
                .Add(20, new ShortReturnFactory(Rating, Sides.Any))
                .Add(20, new ConservativeReturnFactory(Rating, Sides.Any))
                .Add(10, new BaseLineReturnFactory(Rating, Sides.Any, true))
                .Add(10, new SideSpinReturnFactory(Rating, 0.1f, 0.15f));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            patterns.Add(50, new DefaultServicePatternFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // With only one service in the list, its weight of 20 has no other entry to compete
            // with.
            services
                .Add(20, new LongStraightServiceFactory());
        }

        protected override CpuPlayerSkills GetSkills()
        {
            // One value drives all three acceleration axes and speed, so they always match each
            // other.
            var equalAccuracy = Rating;

            // Complacency, latency and intuition are fixed at 0.3 whatever the Rating; the
            // rest scale with Rating.
            return new CpuPlayerSkills(
                acceleration: new Vector3(equalAccuracy, equalAccuracy, equalAccuracy),
                accuracy: Rating,
                aggression: Rating,
                complacency: 0.3f,
                continuation: Rating,
                fitness: Rating,
                latency: 0.3f,
                patience: Rating,
                speed: equalAccuracy,
                composure: Rating,
                rearRange: 1f,
                forwardRange: 0.1f,
                intuition: 0.3f);
        }
    }
}
