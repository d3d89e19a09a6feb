/*
 * Holds 20 scenarios and steps through them. Each time GetNext runs past the end, it wraps to
 * index 2 and shrinks the scale by 15%. On every GetNext it writes that scale into the chosen
 * scenario's house and bonus data. The scale is stored on the shared scenario objects, so a
 * scenario keeps the last scale written to it. Reset returns to the first scenario and a scale of
 * 1.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class LittleHouseInternationalScenarios : ILittleHouseScenarios
    {
        private readonly LittleHouseScenario[] scenarios;
        private int index;
        /// <summary>
        /// Applied to scenarios by GetNext: 1.0 on the first pass, then 0.85, then 0.7225 on later
        /// passes.
        /// </summary>
        private float scale;

        public LittleHouseInternationalScenarios()
        {
            scenarios = new[]
                        {
                            LittleHouseScenario.Create_IA(),
                            LittleHouseScenario.Create_IB(),
                            LittleHouseScenario.Create_IC(),
                            LittleHouseScenario.Create_ID(),
                            LittleHouseScenario.Create_IE(),
                            LittleHouseScenario.Create_IF(),
                            LittleHouseScenario.Create_IG(),
                            LittleHouseScenario.Create_IH(),
                            LittleHouseScenario.Create_II(),
                            LittleHouseScenario.Create_IJ(),
                            LittleHouseScenario.Create_IK(),
                            LittleHouseScenario.Create_IL(),
                            LittleHouseScenario.Create_IM(),
                            LittleHouseScenario.Create_IN(),
                            LittleHouseScenario.Create_IO(),
                            LittleHouseScenario.Create_IP(),
                            LittleHouseScenario.Create_IQ(),
                            LittleHouseScenario.Create_IR(),
                            LittleHouseScenario.Create_IS(),
                            LittleHouseScenario.Create_IT()
                        };
            Reset();
        }

        public LittleHouseScenario Current { get; private set; }

        public LittleHouseScenario GetNext()
        {
            // For example, from index 19 (the last) index becomes 20, so it wraps to 2 and the
            // scale drops from 1.0 to 0.85.
            if (++index >= scenarios.Length)
            {
                index = 2;
                scale *= 0.85f;
            }
            Current = scenarios[index];
            // Written on every step, so scenarios after the wrap are shown at the reduced size.
            // Scenario 0 is never reached by GetNext and keeps whatever scale it already had.
            Current.House.Scale = scale;
            Current.Bonus.Scale = scale;
            return Current;
        }

        public LittleHouseScenario GetPrevious()
        {
            if (index > 0)
                index--;
            // Unlike GetNext, this changes neither Current nor the scale of the returned scenario.
            return scenarios[index];
        }

        public void Reset()
        {
            index = 0;
            Current = scenarios[0];
            // Only the running scale is reset; scales already written into scenarios stay until
            // GetNext overwrites them.
            scale = 1.0f;
        }
    }
}
