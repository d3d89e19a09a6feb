/*
 * Defines one CPU opponent by overriding the CpuPlayerData build hooks. The constructor passes
 * fixed identity and tuning values to the base class, and each Build method registers weighted
 * shot factories on the builder it is handed. A breakout pairs a situation predicate with a gate
 * and a set of weighted returns. The gate is Always, a fixed probability, or a test against
 * Accuracy. The other builders take plain weighted lists of killer returns, return patterns,
 * service patterns and services. Most factory arguments and most skills read the inherited Rating,
 * so this character's strength follows that one value.
 */
using System.Linq;
using UnityEngine;
using Dalvitro.Unity.TTT.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models;


namespace Dalvitro.Unity.TTT.Models
{
    public class CpuPlayerData23 : CpuPlayerData
    {
        /// <summary>
        /// Every argument is a literal, so every instance of this class carries the same names,
        /// numbers and flags; the base constructor decides what they mean.
        /// </summary>
        public CpuPlayerData23()
            :base("Ethan", "Jackson", 233, 3f, 3.5f, 23, "Josh", "Anderson", "Cody", "Nelson", "Richard", "Reid", "Scott", "Anderson", "Ben", "Garcia", "Ken", "Walker", false, Sex.Male)
        {
        }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // A high ball maps to one smash factory through Use rather than a weighted Choose, and
            // its first argument is the fixed 1f instead of Rating.
            builder.BreakoutWhen(s => s.High).Always.Use(new SmashReturnFactory(1f, Sides.Any));
            // Near the net and low, the chip and the baseline return get equal weights of 50 each;
            // only the baseline factory takes the extra true flag and 0.2f.
            builder.BreakoutWhen(s => s.NearNetLow).Always.Choose(50, new NearNetChipReturnFactory(Rating, Sides.Any))
                                                           .Choose(50, new BaseLineReturnFactory(Rating, Sides.Any, true, 0.2f));

            // Under sideways pressure at the far left, the gate compares against Accuracy instead
            // of firing Always. The three options share weight 10. The side spin uses fixed 1f and
            // 2f instead of Rating and is aimed Left to match the predicate.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeLeft)
                .WithProbabilityGreaterThan(a => a.Accuracy)
                .Choose(10, new SideSpinReturnFactory(1f, 2f, Sides.Left))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            // Mirror of the left-side block with Sides.Right, so a change to one side's weights or
            // arguments needs the same change here.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeRight)
                .WithProbabilityGreaterThan(a => a.Accuracy)
                .Choose(10, new SideSpinReturnFactory(1f, 2f, Sides.Right))
                .Choose(10, new TramlinesReturnFactory(Rating))
                .Choose(10, new NetTwatReturnFactory(Rating));

            // Pressure along Z always answers with a long lob, weighted 7 to 1 between the false
            // and true variants, out of a total of 8.
            builder.BreakoutWhen(s => s.UnderPressureZ).Always
                 .Choose(7, new LongLobReturnFactory(false))
                 .Choose(1, new LongLobReturnFactory(true));

            // Extreme left without the X-pressure term: side spin is weighted 15 against 10 for
            // the baseline corner, both scaled by Rating and sent Left.
            builder.BreakoutWhen(s => s.ExtremeLeft).Always
                .Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Left))
                .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Left, Rating));

            builder.BreakoutWhen(s => s.ExtremeRight).Always
                .Choose(15, new SideSpinReturnFactory(Rating, Rating, Sides.Right))
                .Choose(10, new BaseLineCornerReturnFactory(Rating, Sides.Right, Rating));

            // The Right flag gets a plain positional breakout with a fixed 0.7f probability and
            // one corner option at Sides.Any; this method registers no matching one for Left.
            builder.BreakoutWhen(s => s.Right).WithProbability(0.7f).Choose(10, new BaseLineCornerReturnFactory(1f, Sides.Any, 0.7f));

            // The !s.Net term keeps this frustration breakout off whenever the Net flag is set;
            // otherwise it fires with probability 0.4f.
            builder.BreakoutWhen(s => s.Frustrated && !s.Net).WithProbability(0.4f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating));

        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // Return-to-sender has weight 20 of a total 50, the other three 10 each; the stun
            // factory takes only fixed values, no Rating.
            returns.Add(20, new ReturnToSenderReturnFactory(1f, Rating))
                   .Add(10, new StunReturnFactory(1f, 0.15f, 0.3f, Sides.Any, 0.3f))
                   .Add(10, new BaseLineCornerReturnFactory(1f, Sides.Any, Rating))
                   .Add(10, new DownTheLineReturnFactory(1f, Rating));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // Three patterns with equal weight 10; the integer pairs 4, 6 and 2, 4 are passed
            // straight to the factories.
            patterns.Add(10, new DefaultDefensiveReturnPatternFactory())
                    .Add(10, new ShortLongKillReturnPatternFactory(Rating, 4, 6))
                    .Add(10, new MirrorSwitchAndKillReturnPatternFactory(Rating, 2, 4));
        } 

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // Five ordinary returns, each weight 20 and each scaled by Rating.
            returns.Add(20, new DownTheLineReturnFactory(Rating))
                   .Add(20, new BaseLineReturnFactory(Rating, Sides.Any, true))
                   .Add(20, new SideEdgeReturnFactory(Rating, Sides.Any, true))
                   .Add(20, new ShortReturnFactory(Rating, Sides.Any))
                   .Add(20, new SideSpinReturnFactory(Rating, Rating, Sides.Any));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // Third-ball and fifth-ball attack patterns are weighted 50 and 50.
            patterns.Add(50, new ThirdBallAttackFactory())
                    .Add(50, new FifthBallAttackFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // Eight services weighted to a total of 144. The two weight-2 entries reuse earlier
            // factory types with both arguments at 1f.
            services.Add(35, new BackhandCrossCourtSliceServiceFactory(0.4f, 0.8f))
                    .Add(30, new ForehandSideSliceServiceFactory(0.4f, 0.8f))
                    .Add(20, new ForehandVariedServiceFactory(0.6f, 0.8f))
                    .Add(20, new BackhandDownTheLineServiceFactory(0.5f, 0.9f))
                    .Add(20, new BackhandCrossCourtServiceFactory(0.6f, 1f))
                    .Add(15, new ForehandCrossCourtServiceFactory(Rating, 1))
                    .Add(2, new ForehandSideSliceServiceFactory(1f, 1f))
                    .Add(2, new BackhandDownTheLineServiceFactory(1f, 1f));
        }

        protected override CpuPlayerSkills GetSkills()
        {
            // Most skills equal Rating. favPointSkill is inverted, so a Rating of 0.8 gives 0.2.
            // Consistency stays 0.875 whatever Rating is, and the unlabelled serving value is the
            // integer 1.
            return new CpuPlayerSkills(
                //Physical
                new Vector3(Rating, /*stamina*/
                            Rating, /*recovery*/
                            Rating /*reach*/
                ),

                //Mental
                Rating, /*skill*/
                Rating, /*concentration*/
                1f - Rating, /*favPointSkill*/
                Rating, /*pressure*/
                0.875f, /*consistency*/
                Rating, /*cooperation*/ 
                Rating, /*clutch*/
                Rating, /*power*/
                Rating, /*speed*/
                
                //Serving
                1,
                0.1f, /*cornerServiceSkill*/
                Rating /*gripStrength*/
            );
        }
    }
}
