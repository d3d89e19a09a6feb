/*
 * Drives the national-level Squares CPU opponent, whose return shots start at zero power and step
 * up with every recorded return, while faults change nothing. CreatePlayer must run before
 * RecordReturn, which replaces Returns on the stored character. Each return adds one to count and
 * 0.05 to power. It then picks one of five weighted return lists by count, with spin at 0.4 of
 * power.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    using Dalvitro.Unity.Collections;
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using UnityEngine;

    public class SquaresNationalCpuCharacterMutator : ISquaresCpuCharacterMutator
    {
        public CpuPlayer CreatePlayer()
        {
            var skills = new CpuPlayerSkills(
                new Vector3(0, 0, 0),
                1,
                1,
                0,
                1,
                1,
                1,
                1,
                0.2f,
                0,
                1,
                0.1f,
                1);

            // power is still 0 here, so the first return factory gets 0 for both arguments until a
            // return is recorded.
            character = new MutableCpuPlayerCharacter(
                skills: skills,
                scenarioCalculator: new SquaresScenarioCalculator(),
                returnPositionEstimater: new SquaresReturnPositionEstimator(),
                servicePatterns: new WeightedList<ICpuServicePatternFactory>(new DefaultServicePatternFactory()),
                services: new WeightedList<ICpuServiceShotFactory>(new SquaresServiceFactory()),
                returnPatterns: new WeightedList<ICpuReturnPatternFactory>(new DefaultOffensiveReturnPatternFactory()),
                returns: new WeightedList<ICpuReturnShotFactory>(new SquaresCpuReturnFactory(power, power)),
                killerReturns: null,
                guaranteedBreakOuts: new[]
                {
                    new BreakOut(
                        scenarioPredicate: s => s.NearNetLow,
                        shotFactory: new SquaresCpuReturnFactory(0.3f, 0)),
                    new BreakOut(
                        scenarioPredicate: s => s.Low,
                        shotFactory: new SquaresCpuReturnFactory(0.3f, 0)),
                    new BreakOut(
                        scenarioPredicate: s => s.High,
                        shotFactory: new SquaresCpuReturnFactory(1.3f, 0.15f))
                },
                possibleBreakOuts: null);

            character.WaitingPosition = new Vector3(-2, 3.5f, 5.5f);

            return new CpuPlayer(new MutablePlayerData("Good Guy", 0, 4, 1, 1, "He's a good guy", character));
        }

        /// <summary>
        /// Left empty, so count and power only ever rise.
        /// </summary>
        public void RecordFault()
        {
        }

        public void RecordReturn()
        {
            count++;
            // Power reaches about 1 after 20 returns and stays there; after 6 returns it is 0.3,
            // with spin 0.12.
            power = (power + 0.05f).Cap(1);
            var spin = power * 0.4f;
            var factory = new SquaresCpuReturnFactory(power, spin);

            // The tier bounds are 6, 12, 20 and 30. The plain factory's weight goes from 10 to 20
            // at count 20, and spin factories aimed at any side appear from count 12.
            if (count < 6)
            {
                character.Returns = new WeightedList<ICpuReturnShotFactory>(factory);
            }
            else if (count >= 6 && count < 12)
            {
                character.Returns = new WeightedList<ICpuReturnShotFactory>(
                    factory.Weighted(10),
                    new SquaresCpuSpinReturnnFactory(0.4f, 0.5f, Sides.Left).Weighted(10));
            }
            else if (count >= 12 && count < 20)
            {
                character.Returns = new WeightedList<ICpuReturnShotFactory>(
                    factory.Weighted(10),
                    new SquaresCpuSpinReturnnFactory(0.4f, 0.6f, Sides.Any).Weighted(20));
            }
            else if (count >= 20 && count < 30)
            {
                character.Returns = new WeightedList<ICpuReturnShotFactory>(
                    factory.Weighted(20),
                    new SquaresCpuSpinReturnnFactory(0.5f, 0.6f, Sides.Any).Weighted(20),
                    new SquaresCpuSpinReturnnFactory(0.5f, 0.9f, Sides.Left).Weighted(15));
            }
            else
            {
                // Beyond 30 the list keeps the shape of the previous tier, with the first argument
                // of both spin factories raised from 0.5 to 0.6.
                character.Returns = new WeightedList<ICpuReturnShotFactory>(
                    factory.Weighted(20),
                    new SquaresCpuSpinReturnnFactory(0.6f, 0.6f, Sides.Any).Weighted(20),
                    new SquaresCpuSpinReturnnFactory(0.6f, 0.9f, Sides.Left).Weighted(15));
            }

            M.Log(count.ToString());
        }

        private MutableCpuPlayerCharacter character;
        private int count = 0;
        private float power = 0;
    }
}
