/*
 * Fills the inherited HB table with six SC<NHC> entries. Each entry is built from one
 * ZGC.IB-wrapped NHC and, for five of the six, an array of further wrapped NHC values. The fourth
 * and fifth entries mirror each other with the AB and EB arguments swapped. All of the logic sits
 * in the constructor; the class adds no members of its own.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BHC : ZGC
    {
        public BHC()
        {
            // The table is rebuilt for each instance. IB's first argument is only 10 or 15 here,
            // and the third entry passes no second array.
            HB = new[]
            {
                new SC<NHC>(
                    ZGC.IB(10, new NHC(CB, EHC.EB)),
                    new[] { ZGC.IB(10, new NHC(DB, FHC.CB, EHC.AB, EHC.BB)), }
                ),
                new SC<NHC>(
                    ZGC.IB(10, new NHC(CB, EHC.AB)),
                    new[] { ZGC.IB(10, new NHC(AB, FHC.CB, EHC.DB, EHC.EB)), }
                ),
                new SC<NHC>(ZGC.IB(10, new NHC(AB, FHC.CB, EHC.DB, EHC.DB))),
                new SC<NHC>(
                    ZGC.IB(15, new NHC(AB, FHC.AB, EHC.DB, EHC.DB)),
                    new[]
                    {
                        ZGC.IB(15, new NHC(AB, FHC.BB, EHC.DB, EHC.DB)),
                        ZGC.IB(10, new NHC(EB, FHC.AB, EHC.DB, EHC.DB)),
                        ZGC.IB(10, new NHC(EB, FHC.BB, EHC.DB, EHC.DB)),
                    }
                ),
                new SC<NHC>(
                    ZGC.IB(15, new NHC(EB, FHC.AB, EHC.DB, EHC.DB)),
                    new[]
                    {
                        ZGC.IB(15, new NHC(EB, FHC.BB, EHC.DB, EHC.DB)),
                        ZGC.IB(10, new NHC(AB, FHC.AB, EHC.DB, EHC.DB)),
                        ZGC.IB(10, new NHC(AB, FHC.BB, EHC.DB, EHC.DB)),
                    }
                ),
                new SC<NHC>(
                    ZGC.IB(10, new NHC(EB, FHC.AB, EHC.DB, EHC.DB)),
                    new[] { ZGC.IB(10, new NHC(EB, FHC.BB, EHC.DB, EHC.DB)), }
                ),
            };
        }
    }
}
