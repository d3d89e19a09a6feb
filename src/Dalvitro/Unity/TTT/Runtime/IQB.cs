/*
 * Three int-and-string property pairs, OC to TC, then floats, an LQB and a string; ZC returns a
 * QZC and AD returns a KQB for an index.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface IQB {
        int OC { get; }
        string PC { get; }
        int QC { get; }
        string RC { get; }
        int SC { get; }
        string TC { get; }
        float UC { get; }
        LQB VC { get; }
        string WC { get; }
        float XC { get; }
        float YC { get; }

        QZC ZC();
        KQB AD(int index);
    }
}
