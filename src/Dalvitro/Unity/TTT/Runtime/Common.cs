/*
 * Four ADF subclasses turn a value, an optional previous best and one or more extra numbers into a
 * table of labelled rows in WB. Each row's label comes from the BEF texts, and each row's value is
 * passed through XJ.BB. Each constructor sets QB from a comparison of value with best, picks the
 * first two labels from that result, and sets VB, which gets a second number when QB is false.
 * IDF, JDF and KDF treat a higher value as better and differ only in the third row's label and,
 * for IDF, in the N0 format string. LDF treats a lower value as better and can carry a fourth row.
 */
using UnityEngine;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IDF : ADF
    {
        public IDF(int value, int? best, int extra, int[] data, ODD kind, bool enabled, int slot, BEF texts) : base(data, kind, enabled, slot, texts) {
            VB = 96;

            // With no stored best the value is compared with 0: value 5 with best null gives QB
            // true, value 0 with best null gives false, and a tie such as 7 against 7 is not
            // counted as better.
            QB = value > (best ?? 0);

            WB = UOC.DB(3);

            if (QB) {
                WB[0].FB = texts.HB.IB;
                WB[1].FB = texts.MB.IB;
            }
            else {
                WB[0].FB = texts.EB.IB;
                WB[1].FB = texts.KB.IB;
                // The number set at the top of the constructor is kept only when QB is true; every
                // other outcome replaces it here.
                VB = 63;
            }

            WB[0].GB = XJ.BB("{0:N0}", new object[] { value });
            // Row 1 shows a dash when there is no best, so the 0 used in the comparison is never
            // displayed.
            WB[1].GB = best.HasValue ? XJ.BB("{0:N0}", new object[] { best }) : "-";

            WB[2].FB = texts.AB.IB;
            WB[2].GB = XJ.BB("{0:N0}", new object[] { extra });
        }
    }

    public sealed class JDF : ADF
    {
        public JDF(int value, int? best, int extra, int[] data, ODD kind, bool enabled, int slot, BEF texts) : base(data, kind, enabled, slot, texts) {
            VB = 95;

            QB = value > (best ?? 0);

            WB = UOC.DB(3);

            if (QB) {
                WB[0].FB = texts.HB.IB;
                WB[1].FB = texts.MB.IB;
            }
            else {
                WB[0].FB = texts.EB.IB;
                WB[1].FB = texts.KB.IB;
                VB = 63;
            }

            WB[0].GB = XJ.BB("{0}", new object[] { value });
            WB[1].GB = best.HasValue ? XJ.BB("{0}", new object[] { best }) : "-";

            WB[2].FB = texts.GB.IB;
            WB[2].GB = XJ.BB("{0}", new object[] { extra });
        }
    }

    public sealed class KDF : ADF
    {
        public KDF(int value, int? best, int extra, int[] data, ODD kind, bool enabled, int slot, BEF texts) : base(data, kind, enabled, slot, texts) {
            VB = 95;

            QB = value > (best ?? 0);

            WB = UOC.DB(3);

            if (QB) {
                WB[0].FB = texts.HB.IB;
                WB[1].FB = texts.MB.IB;
            }
            else {
                WB[0].FB = texts.EB.IB;
                WB[1].FB = texts.KB.IB;
                VB = 63;
            }

            WB[0].GB = XJ.BB("{0}", new object[] { value });
            WB[1].GB = best.HasValue ? XJ.BB("{0}", new object[] { best }) : "-";

            WB[2].FB = texts.BB.IB;
            WB[2].GB = XJ.BB("{0}", new object[] { extra });
        }
    }

    public sealed class LDF : ADF
    {
        public LDF(int value, int? best, int extra, int[] data, ODD kind, bool enabled, int slot, BEF texts) : this(3, value, best, extra, data, kind, enabled, slot, texts) { }

        /// <summary>
        /// The chained private constructor runs first. It allocates four rows and fills rows 0 to
        /// 2, so only the fourth row is left to set here.
        /// </summary>
        public LDF(int value, int? best, int extra, int more, int[] data, ODD kind, bool enabled, int slot, BEF texts) : this(4, value, best, extra, data, kind, enabled, slot, texts) {
            WB[3].FB = texts.QB.IB;
            WB[3].GB = XJ.BB("{0}", new object[] { more });
        }

        LDF(int count, int value, int? best, int extra, int[] data, ODD kind, bool enabled, int slot, BEF texts) : base(data, kind, enabled, slot, texts) {
            VB = 95;
            WB = UOC.DB(count);

            // Lower is better here: value 42 against best 50 gives QB true, 50 against 50 gives
            // false, and a missing best makes any value count as better.
            QB = !best.HasValue || value < best.Value;

            if (QB) {
                WB[0].FB = texts.HB.IB;
                WB[1].FB = texts.MB.IB;
            }
            else {
                WB[0].FB = texts.EB.IB;
                WB[1].FB = texts.KB.IB;
                VB = 68;
            }

            WB[0].GB = XJ.BB("{0}", new object[] { value });
            WB[1].GB = best.HasValue ? XJ.BB("{0}", new object[] { best }) : "-";

            WB[2].FB = texts.GB.IB;
            WB[2].GB = XJ.BB("{0}", new object[] { extra });
        }
    }
}
