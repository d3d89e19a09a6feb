/*
 * Extends UW with one nullable and two plain read-write byte properties.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface WZ : UW {
        byte? TB { get; set; }
        byte UB { get; set; }
        byte VB { get; set; }
    }
}
