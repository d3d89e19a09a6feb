/*
 * Splits the point axis into repeating cycles of eight segments, 150 to 750 long and totalling
 * 3350. CB returns the segment that contains a given point, and point 0 gives 0 to 150.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class XX : WX {
        #region Constructors

        private readonly ushort[] cycleLengths = { 150, 200, 400, 300, 600, 750, 500, 450 };
        private readonly uint cycleTotal;


        public XX() {
            foreach (var i in cycleLengths) {
                cycleTotal += i;
            }
        }

        #endregion

        public PointRange CB(uint point) {
            if (point == 0) {
                var range = new PointRange(0, cycleLengths[0]);

                return range;
            }

            // Integer division rounds down to the start of the current cycle, so 3700 gives 3350
            // with a remainder of 350.
            var closestCycleAmounts = point / cycleTotal * cycleTotal;
            var pointRemainder = point % cycleTotal;

            // An exact multiple of 3350 ends the last segment, so 6700 returns 6250 to 6700.
            if (pointRemainder == 0) {
                var range = new PointRange(point - cycleLengths[cycleLengths.Length - 1], point);

                return range;
            }

            var currentCycleStart = closestCycleAmounts;

            // Each segment starts one past the previous end: for 3700 the first segment ends at
            // 3500, below the point, and the second returns 3501 to 3700.
            foreach (var i in cycleLengths) {
                var pointStart = currentCycleStart + 1;
                currentCycleStart += i;

                if (currentCycleStart < point) {
                    continue;
                }

                var range = new PointRange(pointStart, currentCycleStart);

                return range;
            }

            const uint Strategy = 100;
            var result = new PointRange(point - 1, point + Strategy);

            return result;
        }
    }
}
