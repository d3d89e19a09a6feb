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

        public GX CB(uint point) {
            if (point == 0) {
                var range = new GX(0, cycleLengths[0]);

                return range;
            }

            var closestCycleAmounts = point / cycleTotal * cycleTotal;
            var pointRemainder = point % cycleTotal;

            if (pointRemainder == 0) {
                var range = new GX(point - cycleLengths[cycleLengths.Length - 1], point);

                return range;
            }

            var currentCycleStart = closestCycleAmounts;

            foreach (var i in cycleLengths) {
                var pointStart = currentCycleStart + 1;
                currentCycleStart += i;

                if (currentCycleStart < point) {
                    continue;
                }

                var range = new GX(pointStart, currentCycleStart);

                return range;
            }

            const uint Strategy = 100;
            var result = new GX(point - 1, point + Strategy);

            return result;
        }
    }
}
