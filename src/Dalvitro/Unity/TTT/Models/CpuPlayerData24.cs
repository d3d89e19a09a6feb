/*
 * Defines a second CPU opponent through the same CpuPlayerData hooks and builder calls as
 * CpuPlayerData23. The constructor hands fixed literals to the base class, and each Build method
 * registers weighted factories. It keeps the same smash, net, lob and service setup as that class.
 * Its side breakouts favour the baseline corner. It has no Right-only breakout, and frustration is
 * tied to the Baseline flag. Killer returns shrink to two, and ordinary returns to a single stun.
 * Its skills fix consistency and clutch at low constants instead of following Rating.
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
    public class CpuPlayerData24 : CpuPlayerData
    {
        /// <summary>
        /// Every argument is a literal, so all instances share these names, numbers and flags;
        /// their meaning is decided by the base constructor.
        /// </summary>
        public CpuPlayerData24()
            :base("Alessandro", "Ramos", 206, 4f, 1.5f, 24, "Pablo", "Serrano", "Javier", "Gomez", "Jorge", "Castillo", "Javier", "Morales", "Arturo", "Medina", "Pablo", "Castro", false, Sex.Male)
        {
        }

        protected override void BuildBreakouts(CharacterBuilder builder)
        {
            // A high ball always goes to one smash factory through Use, with the fixed 1f rather
            // than Rating.
            builder.BreakoutWhen(s => s.High).Always.Use(new SmashReturnFactory(1f, Sides.Any));
            // Near the net and low, chip and baseline return are weighted 50 each; the baseline
            // factory also gets true and 0.2f.
            builder.BreakoutWhen(s => s.NearNetLow).Always.Choose(50, new NearNetChipReturnFactory(Rating, Sides.Any))
                                                           .Choose(50, new BaseLineReturnFactory(Rating, Sides.Any, true, 0.2f));
            
            // The gate is a comparison against Accuracy rather than Always. The three options each
            // have weight 10. The side spin uses fixed 1f, 1f and is aimed Left to match
            // ExtremeLeft.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeLeft)
                .WithProbabilityGreaterThan(a => a.Accuracy)
                .Choose( 10, 
                    new SideSpinReturnFactory(1f, 1f, Sides.Left)
                ).Choose(
                     10, new TramlinesReturnFactory(Rating)
                ).Choose(
                     10, new NetTwatReturnFactory(Rating)
                );

            // Right-hand mirror of the block above; keep the two sides in step when tuning.
            builder.BreakoutWhen(s => s.UnderPressureX && s.ExtremeRight)
                .WithProbabilityGreaterThan(a => a.Accuracy)
                .Choose( 10, 
                    new SideSpinReturnFactory(1f, 1f, Sides.Right)
                ).Choose(
                     10, new TramlinesReturnFactory(Rating)
                ).Choose(
                     10, new NetTwatReturnFactory(Rating)
                );

            // Z-pressure always yields a long lob, weighted 7 to 1 between the false and true
            // variants.
            builder.BreakoutWhen(s => s.UnderPressureZ).Always
                 .Choose(7, new LongLobReturnFactory(false))
                 .Choose(1, new LongLobReturnFactory(true));

            // Here the baseline corner outweighs side spin 20 to 10, both scaled by Rating and
            // aimed Left.
            builder.BreakoutWhen(s => s.ExtremeLeft).Always
                .Choose(20, new BaseLineCornerReturnFactory(Rating, Sides.Left, Rating))
                .Choose(10, new SideSpinReturnFactory(Rating, Rating, Sides.Left));

            builder.BreakoutWhen(s => s.ExtremeRight).Always
                .Choose(20, new BaseLineCornerReturnFactory(Rating, Sides.Right, Rating))
                .Choose(10, new SideSpinReturnFactory(Rating, Rating, Sides.Right));

            // This frustration breakout needs both Frustrated and Baseline and fires with
            // probability 0.5f.
            builder.BreakoutWhen(s => s.Frustrated && s.Baseline).WithProbability(0.5f)
                .Choose(10, new NetTwatReturnFactory(Rating))
                .Choose(10, new TramlinesReturnFactory(Rating));
        }

        protected override void BuildKillerReturns(CharacterBuilder.KillerReturnsBuilder returns)
        {
            // Only two killer returns, equal weight 10, both with a fixed 1f first argument.
            returns.Add(10, new BaseLineCornerReturnFactory(1f, Sides.Any, Rating))
                   .Add(10, new DownTheLineReturnFactory(1f, Rating));
        }

        protected override void BuildReturnPatterns(CharacterBuilder.ReturnPatternsBuilder patterns)
        {
            // The switch-and-kill pattern is weighted 40 against 10, four times the defensive
            // default; 3 and 5 are passed through unchanged.
            patterns.Add(40, new ReturnToSenderSwitchAndKillReturnPatternFactory(Rating, 3, 5))
                    .Add(10, new DefaultDefensiveReturnPatternFactory());
        } 

        protected override void BuildReturns(CharacterBuilder.ReturnsBuilder returns)
        {
            // The stun return is the only entry here, so its weight of 20 has nothing to compete
            // against; all its arguments are fixed, not Rating.
            returns.Add(20, new StunReturnFactory(1f, 0.2f, 0.3f, Sides.Any, 0.4f));
        }

        protected override void BuildServicePatterns(CharacterBuilder.ServicePatternsBuilder patterns)
        {
            // Third-ball and fifth-ball attacks are weighted 50 each.
            patterns.Add(50, new ThirdBallAttackFactory())
                    .Add(50, new FifthBallAttackFactory());
        }

        protected override void BuildServices(CharacterBuilder.ServiceBuilder services)
        {
            // Same eight services and weights as CpuPlayerData23, totalling 144.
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
            // Most skills follow Rating, and favPointSkill is 1 minus Rating. Consistency is fixed
            // at 0.375 and clutch at 0.3f, so these two do not rise with Rating.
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
                0.375f, /*consistency*/
                Rating, /*cooperation*/ 
                0.3f, /*clutch*/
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
