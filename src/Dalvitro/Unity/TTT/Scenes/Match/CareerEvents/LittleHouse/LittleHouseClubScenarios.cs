/*
 * Holds a fixed list of 22 scenarios and steps through them. GetNext moves forward and, past the
 * last one, jumps back to index 18, so the final four repeat for as long as play continues.
 * GetPrevious stops at the first scenario. Reset returns to it.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class LittleHouseClubScenarios : ILittleHouseScenarios
    {
        private readonly LittleHouseScenario[] scenarios;
        /// <summary>
        /// Position of Current in scenarios; 0 after construction and Reset.
        /// </summary>
        private int index;

        public LittleHouseClubScenarios()
        {
            scenarios = new[]
                        {
                            LittleHouseScenario.Create_CA(),
                            LittleHouseScenario.Create_CB(),
                            LittleHouseScenario.Create_CC(),
                            LittleHouseScenario.Create_CD(),
                            LittleHouseScenario.Create_CE(),
                            LittleHouseScenario.Create_CF(),
                            LittleHouseScenario.Create_CG(),
                            LittleHouseScenario.Create_CH(),
                            LittleHouseScenario.Create_CI(),
                            LittleHouseScenario.Create_CJ(),
                            LittleHouseScenario.Create_CK(),
                            LittleHouseScenario.Create_CL(),
                            LittleHouseScenario.Create_CM(),
                            LittleHouseScenario.Create_CN(),
                            LittleHouseScenario.Create_CO(),
                            LittleHouseScenario.Create_CP(),
                            LittleHouseScenario.Create_CQ(),
                            LittleHouseScenario.Create_CR(),
                            LittleHouseScenario.Create_CS(),
                            LittleHouseScenario.Create_CT(),
                            LittleHouseScenario.Create_CU(),
                            LittleHouseScenario.Create_CV()
                        };
            Reset();
        }

        public LittleHouseScenario Current { get; private set; }

        public LittleHouseScenario GetNext()
        {
            // For example, from index 21 (the last), ++index gives 22, which is past the end, so
            // index becomes 18. The next calls then give 19, 20, 21 and 18 again.
            if (++index >= scenarios.Length)
                index = 18;
            return Current = scenarios[index];
        }

        public LittleHouseScenario GetPrevious()
        {
            // Clamped at 0, so calling this at the start keeps returning the first scenario.
            if (index > 0)
                index--;
            return Current = scenarios[index];
        }

        public void Reset()
        {
            index = 0;
            Current = scenarios[0];
        }
    }
}
