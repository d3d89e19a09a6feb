/*
 * Describes one CPU opponent by overriding the hooks of CpuPlayerData: the constructor fixes
 * identity, base skill and stamina, and each Build method adds weighted factories to the builder
 * it is handed. Most factories receive Rating, so the same profile plays stronger or weaker as
 * Rating changes, while a few take fixed values. GetSkills turns Rating into the skill record and
 * holds only a handful of entries constant. The overrides only fill the builders they are given;
 * when they run is left to the base class.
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
        /// Opponent profile whose skill values all follow Rating except complacency and rearRange,
        /// which stay at 1.
        /// </summary>
        public class CpuPlayerData03 : 
            CpuPlayerData
        {
            /// <summary>
            /// Named arguments pass skill and stamina of 1 and index 3 to the base constructor,
            /// along with six extra name pairs and the sex; the country value is passed through
            /// unchanged.
            /// </summary>
            public CpuPlayerData03() : 
            base(firstName: "Teresa", lastName: "Hernandez", country: 143, skill: 1f, stamina: 1f, index: 3, firstName2: "Carlos", lastName2: "Lopez", firstName3: "Miguel", lastName3: "Garcia", firstName4: "Luis", lastName4: "Martinez", firstName5: "Daniel", lastName5: "Sanchez", firstName6: "Hector", lastName6: "Torres", firstName7: "Diego", lastName7: "Perez", invertName : false, sex: Sex.Female)
        {
        }

        /// <summary>
        /// Each rule pairs a condition on the situation s with a trigger (Always or a probability
        /// test) and a weighted set of returns to pick from.
        /// </summary>
        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // Both factories get 0 rather than Rating as their first argument, so this near-net
            // response does not change with Rating, and the weights of 50 and 50 make the two
            // options even.
            builder.BreakoutWhen(s => s.NearNetLow)
                .Always
                .Choose(50, new NearNetChipReturnFactory(0, Sides.Any))
                .Choose(50, new BaseLineReturnFactory(0, Sides.Any, true));

            // Left and right pressure are separate rules with the same choices, so either side can
            // be retuned without touching the other.
            builder.BreakoutWhen(s => s.UnderPressureX && s.Left)
                .Always
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));
            
            builder.BreakoutWhen(s => s.UnderPressureX && s.Right)
                .Always
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));
            
            // The weights are 4 and 1, so if they are relative, the lob built with false is picked
            // four times in five.
            builder.BreakoutWhen(s => s.UnderPressureZ)
                .Always
                .Choose(4, new LongLobReturnFactory(false))
                .Choose(1, new LongLobReturnFactory(true));
            
            // The threshold is fixed at 0.8 and ignores this player's patience;
            // CpuPlayerData05 instead passes its own patience.
            builder.BreakoutWhen(s => s.Frustrated)
                .WithProbabilityGreaterThan(a => 0.8f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            returns
                .Add(30, new BaseLineCornerReturnFactory(0.3f, topSpinPower: 0.3f));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            patterns.Add(1, new DefaultOffensiveReturnPatternFactory());
        }

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // The weights total 70, so if they are relative, BaseLine and Conservative each get 30
            // of 70 (about 43%) and SideSpin gets 10 of 70 (about 14%).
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
            // Both services carry a weight of 20, so neither is favoured over the other.
            services.Add(20, new ForehandSideSliceServiceFactory(min: 0.2f, max: 0.5f))
                .Add(20, new LongStraightServiceFactory());
        }

        protected override CpuPlayerSkills GetSkills()
        {
            // The one value feeds all three acceleration axes and speed, so acceleration stays
            // even across axes.
            var equalAccuracy = Rating;

            // Only complacency, rearRange and forwardRange are constants; every other skill moves
            // with Rating.
            return new CpuPlayerSkills(
                    acceleration: new Vector3(equalAccuracy, equalAccuracy, equalAccuracy ),
                    accuracy: Rating,
                    aggression: Rating,
                    complacency: 1f,
                    continuation: Rating,
                    fitness: Rating,
                    latency: Rating,
                    patience: Rating,
                    speed: equalAccuracy,
                    composure: Rating,
                    rearRange: 1f,
                    forwardRange: 0.1f,
                    intuition: Rating);
        }
    }
}
