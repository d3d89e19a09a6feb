/*
 * Drives a Squares CPU opponent whose return shots get harder as it keeps returning and fall back
 * when a fault is recorded. CreatePlayer must run first, because RecordFault and RecordReturn both
 * rebuild Returns on the stored character. Each return adds one to count and 0.02 to power.
 * UpdateReturns then maps count onto one of five tiers of weighted return factories, with spin set
 * from power. A fault sends count, and in the lower tiers power, back to the start of the current
 * tier.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    using Dalvitro.Unity.Collections;
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using UnityEngine;

    public class SquaresInternationalCpuCharacterMutator : ISquaresCpuCharacterMutator
    {
        public CpuPlayer CreatePlayer()
        {
            var skills = new CpuPlayerSkills(
                new Vector3(0.3f, 0.3f, 0.3f),
                1,
                1,
                0,
                1,
                1,
                1,
                1,
                0.3f,
                0,
                1,
                0.1f,
                1);

            // power must be set before the character is built, because the first return factory
            // reads it. Until the first return or fault, that factory gets 0.6 for both arguments,
            // while UpdateReturns passes power * 0.6 as the second.
            power = 0.6f;

            var strategies = new WeightedList<ICpuServiceShotFactory>(new SquaresServiceFactory());
            character = new MutableCpuPlayerCharacter(
                skills: skills,
                scenarioCalculator: new SquaresScenarioCalculator(),
                returnPositionEstimater: new SquaresReturnPositionEstimator(),
                servicePatterns: new WeightedList<ICpuServicePatternFactory>(new DefaultServicePatternFactory()),
                services: strategies,
                returnPatterns: new WeightedList<ICpuReturnPatternFactory>(new DefaultOffensiveReturnPatternFactory()),
                returns: new WeightedList<ICpuReturnShotFactory>(new SquaresCpuReturnFactory(power, power)),
                guaranteedBreakOuts: null,
                killerReturns: null,
                possibleBreakOuts: null);

            character.WaitingPosition = new Vector3(-2, 3.5f, 5.5f);
            // The character kept in the field is the one handed to the player data here, and the
            // Record methods later replace its Returns.
            return new CpuPlayer(new MutablePlayerData("Good Guy", 0, 4, 1, 1, "He's a good guy", character));
        }

        public void RecordFault()
        {
            // A fault keeps the tier but loses the progress made inside it; for example count 9
            // becomes 4, with power 0.68.
            if (count < 4)
            {
                count = 0;
                power = 0.6f;
            }
            else if (count >= 4 && count < 12)
            {
                count = 4;
                // 0.68 is 0.6 plus four steps of 0.02, the power reached on the way into this
                // tier.
                power = 0.68f;
            }
            else if (count >= 12 && count < 20)
            {
                // 0.84 is 0.6 plus twelve steps of 0.02, the power at the start of this tier.
                count = 12;
                power = 0.84f;
            }
            else if (count >= 20 && count < 30)
            {
                // From count 20 up, power is left alone; by then 20 steps of 0.02 have taken it
                // from 0.6 to about the cap of 1.
                count = 20;
            }
            else
            {
                // Counts of 30 or more drop to 25, back in the 20–29 tier, so five more returns
                // are needed to reach the top list again.
                count = 25;
            }

            UpdateReturns();
        }

        public void RecordReturn()
        {
            count++;
            power = (power + 0.02f).Cap(1);
            UpdateReturns();
        }

        private void UpdateReturns()
        {
            // Spin follows power; for example power 0.7 gives spin 0.42 for the plain return
            // factory.
            var spin = power * 0.6f;
            var factory = new SquaresCpuReturnFactory(power, spin);

            // The tier bounds 4, 12, 20 and 30 match RecordFault, so a fault below 30 keeps the
            // current list and only changes the plain factory's power and spin.
            if (count < 4)
            {
                character.Returns = new WeightedList<ICpuReturnShotFactory>(factory);
            }
            else if (count >= 4 && count < 12)
            {
                // From count 4 the plain factory, weighted 12, is mixed with spin returns toward
                // each side. Later tiers use larger arguments, and from count 20 each side is
                // split into two factories.
                character.Returns = new WeightedList<ICpuReturnShotFactory>(
                    factory.Weighted(12),
                    new SquaresCpuSpinReturnnFactory(0.6f, 0.5f, Sides.Left).Weighted(10),
                    new SquaresCpuSpinReturnnFactory(0.4f, 0.5f, Sides.Right).Weighted(10));
            }
            else if (count >= 12 && count < 20)
            {
                character.Returns = new WeightedList<ICpuReturnShotFactory>(
                    factory.Weighted(12),
                    new SquaresCpuSpinReturnnFactory(0.7f, 0.6f, Sides.Left).Weighted(10),
                    new SquaresCpuSpinReturnnFactory(0.4f, 0.6f, Sides.Right).Weighted(10));
            }
            else if (count >= 20 && count < 30)
            {
                character.Returns = new WeightedList<ICpuReturnShotFactory>(
                    factory.Weighted(12),
                    new SquaresCpuSpinReturnnFactory(0.7f, 0.6f, Sides.Left).Weighted(5),
                    new SquaresCpuSpinReturnnFactory(0.8f, 0.8f, Sides.Left).Weighted(5),
                    new SquaresCpuSpinReturnnFactory(0.4f, 0.6f, Sides.Right).Weighted(5),
                    new SquaresCpuSpinReturnnFactory(0.6f, 0.7f, Sides.Right).Weighted(5));
            }
            else
            {
                // Here the spin weights are uneven: 5 and 2 on the left against 3 and 1 on the
                // right.
                character.Returns = new WeightedList<ICpuReturnShotFactory>(
                    factory.Weighted(12),
                    new SquaresCpuSpinReturnnFactory(0.7f, 0.7f, Sides.Left).Weighted(5),
                    new SquaresCpuSpinReturnnFactory(1, 0.8f, Sides.Left).Weighted(2),
                    new SquaresCpuSpinReturnnFactory(0.5f, 0.8f, Sides.Right).Weighted(3),
                    new SquaresCpuSpinReturnnFactory(0.6f, 0.7f, Sides.Right).Weighted(1));
            }
        }

        private MutableCpuPlayerCharacter character;
        private int count = 0;
        private float power;
    }
}
