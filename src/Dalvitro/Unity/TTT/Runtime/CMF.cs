/*
 * Maps a venue index to its display name and returns a new PKF on each call.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class CMF : ORE {
        public CMF() {
        }

        /// <summary>
        /// Indices 0 to 8 each map to one venue. Any other value falls to the default branch, and
        /// that includes the null default, negatives and 9, so AB() and AB(9) both return the
        /// Random text. A null nullable int never matches a numeric case.
        /// </summary>
        public PKF AB(int? a = default) {
            switch (a) {
                case 0:
                    return new PKF("Garage");
                case 1:
                    return new PKF("Arts Centre");
                case 2:
                    return new PKF("Village Hall");
                case 3:
                    return new PKF("Church Hall");
                case 4:
                    return new PKF("Dance Studio");
                case 5:
                    return new PKF("Sports Complex");
                case 6:
                    return new PKF("Table Tennis Club");
                case 7:
                    return new PKF("Bounce");
                case 8:
                    return new PKF("Nightclub");
                default:
                    return new PKF("Random");
            }
        }

    }
}
