/*
 * Exposes mostly read-only values of several widths; only the unsigned KB and the ushort NB can be
 * set.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface YW {
        byte GB { get; }
        ushort HB { get; }
        string IB { get; }
        LAB JB { get; }
        uint KB { get; set; }
        uint LB { get; }
        ZW MB { get; }
        ushort NB { get; set; }
        NAB OB { get; }
    }
}
