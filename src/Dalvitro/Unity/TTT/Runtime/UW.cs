/*
 * Interface of typed properties; NB, OB, QB and SB also have setters, while the other four are
 * read-only.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface UW {
        byte LB { get; }
        SZB MB { get; }
        ushort NB { get; set; }
        string OB { get; set; }
        LAB PB { get; }
        uint QB { get; set; }
        uint RB { get; }
        ushort SB { get; set; }
    }
}
