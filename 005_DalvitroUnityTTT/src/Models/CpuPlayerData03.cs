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
        /// Opponent profile whose skill values all follow Rating except patience and spin, which
        /// stay at 1.
        /// </summary>
        public class CpuPlayerData03 : 
            CpuPlayerData
        {
            /// <summary>
            /// Named arguments make the order irrelevant here; CpuPlayerData04 and CpuPlayerData05
            /// pass the same values positionally, so their order must match the base constructor.
            /// </summary>
            public CpuPlayerData03() : 
            base(firstName: "Teresa", lastName: "Hernandez", diskColorIndex: 143, maxSpeed: 1f, maxPower: 1f, portraitId: 3, hitstrokeFirstName: "Carlos", hitstrokeLastName: "Lopez", bestieFirstName: "Miguel", bestieLastName: "Garcia", bossFirstName: "Luis", bossLastName: "Martinez", ourFirstsFirstName: "Daniel", ourFirstsLastName: "Sanchez", doublesFirstName: "Hector", doublesLastName: "Torres", thirdFirstName: "Diego", thirdLastName: "Perez", hasHitstroke : false, sex: Sex.Female)
        {
        }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // Near-net-low gives an even 50/50 choice between chip and baseline, both built with 0
            // rather than Rating.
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
            
            // Weights 4 and 1 make the true-flag lob one pick in five, about 20%.
            builder.BreakoutWhen(s => s.UnderPressureZ)
                .Always
                .Choose(4, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true));
            
            // The threshold is fixed at 0.8 and ignores this player's patience of 1;
            // CpuPlayerData05 instead passes its own patience.
            builder.BreakoutWhen(s => s.Frustrated)
                .WithProbabilityGreaterThan(a => 0.8f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            returns
                .Add(30, new BaseLineCornerReturnFactory(0.3f, power: 0.3f));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            patterns.Add(1, new DefaultOffensiveReturnPatternFactory());
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            returns
                .Add(30, new BaseLineReturnFactory(Rating, Sides.Any, true))
                .Add(30, new ConservativeReturnFactory(Rating, Sides.Any))
                .Add(10, new SideSpinReturnFactory(Rating, 0.15f, 0.25f))
                ;
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            patterns.Add(50, new DefaultServicePatternFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            services.Add(20, new ForehandSideSliceServiceFactory(power: 0.2f, sideSpin: 0.5f))
                .Add(20, new LongStraightServiceFactory());
        }

        protected override CpuPlayerSkills GetSkills()
        {
            // The one value feeds all three lineAccuracy axes and power, so line accuracy stays
            // even across axes.
            var equalAccuracy = Rating;

            // Only patience, spin and tweenerChance are constants; every other skill moves with
            // Rating.
            return new CpuPlayerSkills(
                    lineAccuracy: new Vector3(equalAccuracy, equalAccuracy, equalAccuracy ),
                    powerSpinAccuracy: Rating,
                    netPlayAbility: Rating,
                    patience: 1f,
                    maxStrokeErrorProbability: Rating,
                    consistency: Rating,
                    lowSpinAbility: Rating,
                    longStuff: Rating,
                    power: equalAccuracy,
                    sideSpinAbility: Rating,
                    spin: 1f,
                    tweenerChance: 0.1f,
                    sliceRating: Rating);
        }
    }
}
